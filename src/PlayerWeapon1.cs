/*
 * Player weapon that plays the second shot sound, fires mostly level-2 bullets from level 3 on,
 * and shifts the inherited power up and down as it upgrades, with its own interval schedule.
 */
using UnityEngine;

public class PlayerWeapon1 : PlayerWeapon {

	/// <summary>
	/// Spawns the bullet as the base method does, but selects the second fire sound with
	/// playFire(1).
	/// </summary>
	public override void initBullet(Vector3 pos, int level = 0){
		
		SoundManager.getInstance().playFire(1);
		BulletController shot = Instantiate (shotPrefab,pos,Quaternion.identity) as BulletController;
		shot.setLevel (level);
		
	}

	public override void fireShot(){
		if (!Config.isPlayingGame()) {
			return;
				}
		
		// Levels 3 and 4 fire the same volley, as do levels 5 and 6; between them only the
		// interval and power set in upgradeWeapon differ.
		switch (weaponLevel) {
			
			
		case 0:
			initBullet(spaws[0].position);	
			break;
			
		case 1:
			initBullet(spaws[0].position,1);	
			break;
			
		case 2:
			initBullet(spaws[1].position,1);
			initBullet(spaws[0].position,1);	
			break;
			
		case 3:
			initBullet(spaws[1].position,2);
			initBullet(spaws[0].position,2);	
			break;
			
		case 4:
			initBullet(spaws[1].position,2);
			initBullet(spaws[0].position,2);
			
			break;
			
		case 5:
			initBullet(spaws[1].position,2);
			initBullet(spaws[0].position,2);
			
			initBullet(spaws[2].position,2);
			break;
			
		case 6:
			initBullet(spaws[1].position,2);
			initBullet(spaws[0].position,2);
			
			initBullet(spaws[2].position,2);
			break;
			
		case 7:
			initBullet(spaws[0].position,1);
			initBullet(spaws[1].position,1);
			initBullet(spaws[2].position,1);
			
			initBullet(spaws[3].position,1);
			initBullet(spaws[4].position,1);
			break;
			
		case 8:
			initBullet(spaws[0].position,2);
			initBullet(spaws[1].position,2);
			initBullet(spaws[2].position,2);
			
			initBullet(spaws[3].position,2);
			initBullet(spaws[4].position,2);
			break;
			
		case 9:
			initBullet(spaws[0].position,2);
			initBullet(spaws[1].position,2);
			initBullet(spaws[2].position,2);
			
			initBullet(spaws[3].position,2);
			initBullet(spaws[4].position,2);
			break;
			
		case 10:
		default:
			initBullet(spaws[0].position,2);
			initBullet(spaws[1].position,2);
			initBullet(spaws[2].position,2);
			
			initBullet(spaws[3].position,2);
			initBullet(spaws[4].position,2);
			
			initBullet(spaws[5].position,2);
			initBullet(spaws[6].position,2);
			
			
			break;
			
			
		}
	}

	/// <summary>
	/// power changes relative to its current value: from an initial p it is p+4 after level 3, back
	/// to p after level 7, and p+2 from level 8 on. Intervals run 0.4 s for levels 1 to 3, 0.3 s
	/// for 4 and 5, 0.2 s for 6 and 7, 0.3 s for 8, then 0.2 s, since fastLevel 4 clamps to the
	/// last entry.
	/// </summary>
	public override void upgradeWeapon(){
		weaponLevel += 1;
		
		switch (weaponLevel) {
			
		case 0 :
		case 2 :
			startFireShotAuto(1);
			break;
			
		case 1 :
		case 3 :
			power += 2;
			startFireShotAuto(1);
			break;
		case 4 :
		case 5 :
			startFireShotAuto(2);
			break;
			
		case 6 :
		case 7 :
			power -= 2;
			startFireShotAuto(3);
			break;
		case 8 :
			power += 2;
			startFireShotAuto(2);
			break;
			
		case 9 :
			startFireShotAuto(3);
			break;
			
		case 10:
		default:
			
			startFireShotAuto(4);
			break;
			
		}

	}
}
