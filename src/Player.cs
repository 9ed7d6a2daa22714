using UnityEngine;

/// <summary>
/// Singleton for the player's ship: its spawn points, its weapons PlayerWeapon0 to PlayerWeapon6
/// and its hurt effect.
/// </summary>
public class Player : MonoBehaviour {

	public static Player instance;

	public Transform[] spaws;
	public PlayerWeapon[] weapons;
	public GameObject hurtEffectPrefab;

	void Awake(){
		if (instance == null) {
			instance = this;
		} else if (instance != this) {
			Destroy(gameObject);
		}
	}

	// Only the equipped weapon fires.
	void Start () {
		weapons [WeaponRefManager.getCurrentWeaponEquipped ()].startFireShotAuto ();
	}

	public static Player getInstance(){
		return instance;
	}

	public Transform[] getSpaws(){
		return spaws;
	}

	public void hurtMeEffect(){
		Instantiate (hurtEffectPrefab, transform.position, Quaternion.identity);
	}
}
