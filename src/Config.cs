using UnityEngine;

/// <summary>
/// Static settings shared by the scenes: the screen corners in world units, the chosen stage,
/// whether a round is being played, the platform and the share and rate links.
/// </summary>
public class Config {

	public static int currentScene;
	public static string fromScene;

	public static string facebookShareURL = "https://www.facebook.com/sharer/sharer.php?u=YOUR_GAME_URL";
	public static string twitterShareURL = "https://twitter.com/intent/tweet?url=YOUR_GAME_URL";
	public static string rateiOSURL = "itms-apps://itunes.apple.com/app/idYOUR_IOS_APP_ID";
	public static string rateAndroidURL = "market://details?id=YOUR_ANDROID_PACKAGE_ID";
	public static string rateWebURL = "https://YOUR_GAME_WEB_PAGE";

	static bool playingGame;

	// The corners of the main camera's view, read each time so they follow the camera.
	public static Vector3 vTopLeft { get { return corner (0, 1); } }
	public static Vector3 vTopRight { get { return corner (1, 1); } }
	public static Vector3 vBottomLeft { get { return corner (0, 0); } }
	public static Vector3 vBottomRight { get { return corner (1, 0); } }

	static Vector3 corner(float x, float y){
		return Camera.main.ViewportToWorldPoint (new Vector3 (x, y, 0));
	}

	public static bool isPlayingGame(){
		return playingGame;
	}

	public static void setPlayingGame(bool isPlaying){
		playingGame = isPlaying;
	}

	public static bool isIOS(){
		return Application.platform == RuntimePlatform.IPhonePlayer;
	}

	public static bool isAndroid(){
		return Application.platform == RuntimePlatform.Android;
	}
}
