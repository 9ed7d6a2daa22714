/*
 * Holds the game's audio sources and plays them on request, every effect gated by isSound and the
 * two background tracks by isMusic. Both flags are read from the PlayerPrefs keys "sound_on" and
 * "music_on" in initSound and written back by the toggle methods. getInstance falls back to Loader
 * when no instance has registered itself.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public static SoundManager instance;

	public AudioSource background;
	public AudioSource background1;
	public AudioSource shot1;
	public AudioSource shot2;
	public AudioSource prepower;
	public AudioSource mooncut;
	public AudioSource exploise;
	public AudioSource fastfly;
	public AudioSource enemyTouch;
	public AudioSource enemyFire1;
	public AudioSource metalhit;
	public AudioSource gotgift;
	public AudioSource coin;
	public AudioSource fireFly;
	public bool isSound = true;
	public bool isMusic = true;
	
	void Awake(){
		if (instance == null) {
			instance = this;
				} else if (instance != this) {
			Destroy(gameObject);
				}
	}
	
	// Use this for initialization
	void Start () {
		initSound ();
	}
	
	public static SoundManager getInstance(){
		if (instance == null) {
			instance = Loader.getInstance().loadSoundManager();
		}
		return instance;
	}
	
	/// <summary>
	/// A missing key reads as "empty" and counts as on, so both default to on; any stored value
	/// other than "on" turns them off.
	/// </summary>
	public void initSound(){
		string savedSound = PlayerPrefs.GetString ("sound_on", "empty");
		if (savedSound == "empty" || savedSound == "on") {
			isSound = true;
				} else {
			isSound = false;
				}
		
		string savedMusic = PlayerPrefs.GetString ("music_on", "empty");
		if (savedMusic == "on" || savedMusic == "empty") {
			isMusic = true;
				} else {
			isMusic = false;
				}
	}
	
	public void toggleSound(bool onOff){
		
		isSound = onOff;
		if (isSound) {
			PlayerPrefs.SetString ("sound_on", "on");
				} else {
			PlayerPrefs.SetString ("sound_on", "off");
				}
	}
	
	/// <summary>
	/// Turning music on starts track 1 rather than the track that was paused.
	/// </summary>
	public void toggleMusic(bool onOff){
		isMusic = onOff;
		if (isMusic) {
			PlayerPrefs.SetString ("music_on", "on");
			playBgMusic(1);
				} else {
			PlayerPrefs.SetString ("music_on", "off");
			pauseBgMusic();
				}
	}
	
	/// <summary>
	/// mIndex 0 plays background and any other value plays background1; the other track is stopped
	/// first so only one plays. Nothing happens while isMusic is false.
	/// </summary>
	public void playBgMusic(int mIndex = 0){
		
		if (isMusic) {
			if (mIndex == 0) {
				if (background1.isPlaying) {
					background1.Stop ();
				}
				background.Play ();
						} else {
				if (background.isPlaying) {
					background.Stop ();
				}
				background1.Play ();
			}
		}
	}
	
	/// <summary>
	/// Pauses whichever track is playing, so neither is left running.
	/// </summary>
	public void pauseBgMusic(){
		if (background.isPlaying) {
			background.Pause ();
		}
		
		if (background1.isPlaying) {
			background1.Pause();
		}
	}
	
	
	/// <summary>
	/// shotNum 1 selects shot2; 0 and every other value select shot1.
	/// </summary>
	public void playFire(int shotNum = 0){
		if (isSound) {
			switch(shotNum){
			case 0:
			default:
				shot1.Play ();
				break;
			case 1:
				shot2.Play();
				break;

			}

		}
	}
	
	public void playFastFly(){
		if (isSound) {
			fastfly.Play();
				}
	}
	

	public void playPrepower(){
		if (isSound) {
			prepower.Play();
				}
	}
	
	public void playMoonCut(){
		if (isSound) {
			mooncut.Play();
				}
	}
	
	public void playExploise(){
		if (isSound) {
			exploise.Play();
				}
	}
	
	public void playEnemyTouch(){
		if (isSound) {
			enemyTouch.Play();
				}
	}
	
	public void playEnemyFire(int fireNum = 1){
		if (isSound) {
			enemyFire1.Play();
				}
	}
	
	public void playMetalHit(){
		if (isSound) {
			metalhit.Play();
				}
	}
	
	public void playGotGift(){
		if (isSound) {
			gotgift.Play();
				}
	}
	
	public void playCoin(){
		if (isSound) {
			coin.Play();
				}
	}

	public void playFireFly(){
		if (isSound) {
			fireFly.Play();
		}
	}
}
