// Stand-in for the ad service, which cannot be had here: it shows no ads and prints one line.

/// <summary>
/// Starts the ad service; here it only says so.
/// </summary>
public class AdsManager {

	public static void initAds(){
		System.Console.WriteLine ("AdsManager: no ad service in this build, no ads shown");
	}
}
