/*
 * Player auto-fire: Start takes the spawn-point transforms from the Player, upgradeWeapon raises
 * weaponLevel and restarts the repeating timer through startFireShotAuto, and each tick of that
 * timer calls fireShot, which spawns one bullet per spawn point for the current level through
 * initBullet. Subclasses override initBullet, fireShot and upgradeWeapon to change the sound,
 * volleys and timing while reusing the timer and the shared fields.
 */
using UnityEngine;


public class PlayerWeapon : MonoBehaviour {
	

	/// <summary>
	/// Seconds between shots, indexed by the fastLevel passed to startFireShotAuto; later entries
	/// fire faster.
	/// </summary>
	protected float[] shotSpeeds = {0.5f,0.4f,0.3f,0.2f};
	protected Transform[] spaws;
	/// <summary>
	/// Selects the volley in fireShot; levels above 10 fall to the default case, which fires like
	/// level 10.
	/// </summary>
	protected int weaponLevel = 0;

	public int power = 0;
	public BulletController shotPrefab;

	// Use this for initialization
	void Start () {
		spaws = Player.getInstance().getSpaws();

	}

	/// <summary>
	/// The index is clamped only at the top, so fastLevel must not be negative; for example
	/// fastLevel 4 uses the last entry, 0.2 s. Cancelling first keeps repeated upgrades from
	/// stacking several timers.
	/// </summary>
	public virtual void startFireShotAuto(int fastLevel = 0){

		float shotSpeed = 0;

		if (fastLevel > shotSpeeds.Length - 1) {
			shotSpeed = shotSpeeds[shotSpeeds.Length - 1];
				} else {
			shotSpeed = shotSpeeds[fastLevel];
				}

		CancelInvoke ("fireShot");
		InvokeRepeating ("fireShot",shotSpeed,shotSpeed);
	}

	public virtual void stopFire(){
		// With no name given, this cancels every pending Invoke on this component, not only
		// fireShot.
		CancelInvoke ();
	}

	public virtual void initBullet(Vector3 pos,int level = 0){

		SoundManager.getInstance ().playFire ();
		BulletController shot = Instantiate (shotPrefab,pos,Quaternion.identity) as BulletController;
		shot.setLevel (level);
		
	}

	public int getWeaponPower(){
		return power;
	}
	
	/// <summary>
	/// spaws must hold at least five transforms for levels 6 and 7, and seven for level 8 and
	/// above.
	/// </summary>
	public virtual void fireShot(){
		// Ticks that arrive while the game is not in play are skipped, but the timer keeps
		// running.
		if (!Config.isPlayingGame()) {
			return;
				}

		switch (weaponLevel) {
			
			
		case 0:
			initBullet(spaws[0].position);	
			break;
			
		case 1:
			initBullet(spaws[0].position,1);	
			break;
			
		case 2:
			initBullet(spaws[1].position);
			initBullet(spaws[0].position);	
			break;
			
		case 3:
			initBullet(spaws[1].position,1);
			initBullet(spaws[0].position,1);	
			break;
			
		case 4:
			initBullet(spaws[1].position);
			initBullet(spaws[0].position);
			
			initBullet(spaws[2].position);
			break;
			
		case 5:
			initBullet(spaws[1].position,1);
			initBullet(spaws[0].position,1);
			
			initBullet(spaws[2].position,1);
			break;
			
		case 6:
			initBullet(spaws[0].position);
			initBullet(spaws[1].position);
			initBullet(spaws[2].position);
			
			initBullet(spaws[3].position);
			initBullet(spaws[4].position);
			break;
			
		case 7:
			initBullet(spaws[0].position,1);
			initBullet(spaws[1].position,1);
			initBullet(spaws[2].position,1);
			
			initBullet(spaws[3].position,1);
			initBullet(spaws[4].position,1);
			break;
			
		case 8:
			initBullet(spaws[0].position);
			initBullet(spaws[1].position);
			initBullet(spaws[2].position);
			
			initBullet(spaws[3].position);
			initBullet(spaws[4].position);
			initBullet(spaws[5].position);
			initBullet(spaws[6].position);
			
			break;
			
		case 9:
			initBullet(spaws[0].position,1);
			initBullet(spaws[1].position,1);
			initBullet(spaws[2].position,1);
			
			initBullet(spaws[3].position,1);
			initBullet(spaws[4].position,1);
			initBullet(spaws[5].position,1);
			initBullet(spaws[6].position,1);
			break;
			
		case 10:
		default:
			initBullet(spaws[0].position,1);
			initBullet(spaws[1].position,1);
			initBullet(spaws[2].position,1);
			
			initBullet(spaws[3].position,1);
			initBullet(spaws[4].position,1);
			initBullet(spaws[5].position,1);
			initBullet(spaws[6].position,1);
			break;
			
			
		}
	}

	/// <summary>
	/// The level is incremented first, so the first call handles level 1 and sets a 0.4 s interval.
	/// </summary>
	public virtual void upgradeWeapon(){
		weaponLevel ++;

		switch (weaponLevel) {
			
		case 0:
			startFireShotAuto(1);
			break;
			
		case 1:
			startFireShotAuto(2);
			break;
		case 2:
			startFireShotAuto(1);
			break;
		case 3:
			startFireShotAuto(2);
			break;
		case 4:
			startFireShotAuto(1);
			break;
		case 5:
			startFireShotAuto(2);
			break;
		case 6:
			startFireShotAuto(2);
			break;
		case 7:
			startFireShotAuto(3);
			break;
		case 8:
			startFireShotAuto(2);
			break;
		case 9:
			startFireShotAuto(3);
			break;
			
		case 10:
		default:
			startFireShotAuto(4);
			break;
			
			
		}
	}


}
