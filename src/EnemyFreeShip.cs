using UnityEngine;

/// <summary>
/// An enemy ship that flies in on its own, at the level the stage gives it.
/// </summary>
public class EnemyFreeShip : MonoBehaviour {

	public int level;

	public void setLevel(int level){
		this.level = level;
	}
}
