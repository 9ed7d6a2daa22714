using UnityEngine;

/// <summary>
/// The player's bullet: flies right like FireBallSkill and keeps the level it was fired at.
/// </summary>
public class BulletController : FireBallSkill {

	public int level;

	public void setLevel(int level){
		this.level = level;
	}
}
