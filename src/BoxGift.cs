using UnityEngine;

/// <summary>
/// A gift box of the type the stage gives it.
/// </summary>
public class BoxGift : MonoBehaviour {

	public int type;

	public void setType(int type){
		this.type = type;
	}
}
