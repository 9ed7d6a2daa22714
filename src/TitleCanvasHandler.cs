/*
 * Title-screen controller: on Android it instantiates a tracker prefab, on start it loads the
 * saved audio settings, starts music track 1 and syncs the toggles, and its click handlers load
 * other scenes, open share or store URLs, and pass toggle changes to SoundManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class TitleCanvasHandler : MonoBehaviour {

	public Toggle toggleSound;
	public Toggle toggleMusic;

	public GameObject AppTrackerAndroidPrefab;

	void Awake(){
		if (Config.isAndroid()) {
			Instantiate(AppTrackerAndroidPrefab);
				}
	}

	// Use this for initialization
	void Start () {

		
		// initSound reads the saved settings first, so the music starts only when it is on.
		SoundManager.getInstance ().initSound ();
		SoundManager.getInstance ().playBgMusic (1);

		// The toggles are set from the loaded flags so they show the saved state.
		toggleMusic.isOn = SoundManager.getInstance ().isMusic;
		toggleSound.isOn = SoundManager.getInstance ().isSound;
		AdsManager.initAds ();

	}

	public void ClickFreeStage(){
		Application.LoadLevel ("FreeCoin");
	}

	public void ClickToGame(){
		Application.LoadLevel ("Stage");
	}

	public void ClickMarket(){
		
		// Records the title scene as the origin before loading Market.
		Config.fromScene = "Title";
		Application.LoadLevel ("Market");
	}

	public void ClickShareFacebook(){
		Application.OpenURL (Config.facebookShareURL);
	}

	public void ClickShareTwitter(){
		Application.OpenURL (Config.twitterShareURL);
	}

	/// <summary>
	/// iOS is checked first, then Android; every other platform gets the web rating URL.
	/// </summary>
	public void ClickRateUs(){
		if (Config.isIOS ()) {
						Application.OpenURL (Config.rateiOSURL);
				} else if(Config.isAndroid()){
						Application.OpenURL (Config.rateAndroidURL);
		} else{
			Application.OpenURL (Config.rateWebURL);
		}
	}

	public void ClickToggleSound(){

		SoundManager.getInstance ().toggleSound (toggleSound.isOn);
	}

	public void ClickToggleMusic(){
		SoundManager.getInstance ().toggleMusic (toggleMusic.isOn);
	}

	/// <summary>
	/// On platforms other than iOS and Android nothing opens.
	/// </summary>
	public void ClickAds(){
		if (Config.isIOS ()) {
			Application.OpenURL("itms-apps://itunes.apple.com/app/idYOUR_IOS_APP_ID");
				} else if (Config.isAndroid ()) {
			Application.OpenURL("market://details?id=YOUR_ANDROID_PACKAGE_ID");
				}
	}
}
