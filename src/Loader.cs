using UnityEngine;

/// <summary>
/// Singleton that makes the managers a scene needs from their prefabs.
/// </summary>
public class Loader : MonoBehaviour {

	public static Loader instance;

	public SoundManager soundManagerPrefab;

	void Awake(){
		if (instance == null) {
			instance = this;
		} else if (instance != this) {
			Destroy(gameObject);
		}
	}

	public static Loader getInstance(){
		return instance;
	}

	public SoundManager loadSoundManager(){
		return Instantiate (soundManagerPrefab) as SoundManager;
	}
}
