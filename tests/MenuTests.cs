/*
 * Drives the title and stage screens that Scenes builds, the shared SoundManager and the saved
 * unlock states in WeaponRefManager. Results are read from PlayerPrefs, Application.openedURL and
 * Application.loadedLevelName. Every test relies on the GameTest constructor having cleared the
 * scene and saved settings, so the defaults seen are those of a fresh install.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The title screen, the stage buttons, the sound settings and the unlock states.
/// </summary>
public class MenuTests : GameTest {

	[Fact]
	public void titleScreenShowsSavedSettingsAndEachButtonLeadsWhereItSays(){
		// Saved before the screen is built, so the asserts below show the toggles and music take
		// their starting state from PlayerPrefs.
		PlayerPrefs.SetString ("sound_on", "off");
		PlayerPrefs.SetString ("music_on", "off");
		Application.platform = RuntimePlatform.Android;
		TitleCanvasHandler title = Scenes.title ();
		// One frame lets the scene's start-up run before the sound manager and toggles are read.
		Engine.step (frame);
		SoundManager sound = SoundManager.getInstance ();
		Assert.Single (on ("AppTracker"));
		Assert.False (title.toggleSound.isOn);
		Assert.False (title.toggleMusic.isOn);
		Assert.False (sound.background1.isPlaying);

		// Assigning isOn with no click is expected to save "on" and start background1 at once.
		title.toggleMusic.isOn = true;
		Assert.Equal ("on", PlayerPrefs.GetString ("music_on"));
		Assert.True (sound.background1.isPlaying);
		title.toggleSound.isOn = true;
		Assert.Equal ("on", PlayerPrefs.GetString ("sound_on"));

		// The link opened depends on Application.platform at the moment of the click, so the
		// platform is changed between clicks.
		title.ClickRateUs ();
		Assert.Equal (Config.rateAndroidURL, Application.openedURL);
		title.ClickAds ();
		Assert.Equal ("market://details?id=YOUR_ANDROID_PACKAGE_ID", Application.openedURL);
		Application.platform = RuntimePlatform.IPhonePlayer;
		title.ClickRateUs ();
		Assert.Equal (Config.rateiOSURL, Application.openedURL);
		title.ClickAds ();
		Assert.Equal ("itms-apps://itunes.apple.com/app/idYOUR_IOS_APP_ID", Application.openedURL);
		// On a desktop platform the rating link is the web one; ClickAds is not checked there.
		Application.platform = RuntimePlatform.LinuxPlayer;
		title.ClickRateUs ();
		Assert.Equal (Config.rateWebURL, Application.openedURL);
		title.ClickShareFacebook ();
		Assert.Equal (Config.facebookShareURL, Application.openedURL);
		title.ClickShareTwitter ();
		Assert.Equal (Config.twitterShareURL, Application.openedURL);

		title.ClickToGame ();
		Assert.Equal ("Stage", Application.loadedLevelName);
		title.ClickFreeStage ();
		Assert.Equal ("FreeCoin", Application.loadedLevelName);
		title.ClickMarket ();
		Assert.Equal ("Market", Application.loadedLevelName);
		// ClickMarket also records the scene it was called from.
		Assert.Equal ("Title", Config.fromScene);
	}

	[Fact]
	public void stageButtonShowsItsNumberAndOpensTheGameAtItsStage(){
		StageButton[] buttons = Scenes.stage ();
		Engine.step (frame);
		// Index 3 is labelled "4" yet sets Config.currentScene to 3, so labels count from 1 and
		// stages from 0.
		Assert.Equal ("4", buttons [3].uiText.text);
		buttons [3].ClickStage ();
		Assert.Equal (3, Config.currentScene);
		Assert.Equal ("Game", Application.loadedLevelName);
	}

	[Fact]
	public void soundSettingsSilenceEffectsAndSwitchTheMusic(){
		Scenes.title ();
		SoundManager sound = SoundManager.getInstance ();
		Assert.NotNull (sound);
		Assert.Same (sound, SoundManager.getInstance ());
		// With PlayerPrefs cleared, initSound turns both effects and music on.
		sound.initSound ();
		Assert.True (sound.isSound && sound.isMusic);

		sound.toggleSound (false);
		sound.playCoin ();
		Assert.False (sound.coin.isPlaying);
		sound.toggleSound (true);
		sound.playCoin ();
		Assert.True (sound.coin.isPlaying);
		// playFire with index 2 is expected to sound shot1.
		sound.playFire (2);
		Assert.True (sound.shot1.isPlaying);

		sound.playBgMusic (0);
		Assert.True (sound.background.isPlaying);
		sound.toggleMusic (false);
		Assert.False (sound.background.isPlaying);
		Assert.Equal ("off", PlayerPrefs.GetString ("music_on"));
		// Turning music back on plays background1, not the track started by playBgMusic(0).
		sound.toggleMusic (true);
		Assert.True (sound.background1.isPlaying);
		Assert.False (sound.background.isPlaying);
		sound.initSound ();
		Assert.True (sound.isMusic);
	}

	[Fact]
	public void unlockStatesStartOwnedAtIndexZeroAndResetToTheDefaults(){
		// A fresh install owns only index 0 of characters and weapons.
		Assert.Equal (1, WeaponRefManager.getCharacterStatus (0));
		Assert.Equal (0, WeaponRefManager.getCharacterStatus (1));
		Assert.Equal (1, WeaponRefManager.getWeaponStatus (0));
		Assert.Equal (0, WeaponRefManager.getWeaponStatus (1));

		// Setting a status of 2 is expected to also equip that index.
		WeaponRefManager.setCharacterStatus (2, 2);
		WeaponRefManager.setWeaponStatus (1, 2);
		Assert.Equal (2, WeaponRefManager.getCurrentCharacterEquipped ());
		Assert.Equal (1, WeaponRefManager.getCurrentWeaponEquipped ());
		Assert.Equal (2, WeaponRefManager.getWeaponStatus (1));

		// reset sets index 0 to 2, not the 1 a fresh install reads, clears the others and equips
		// index 0 again.
		WeaponRefManager.reset ();
		Assert.Equal (2, WeaponRefManager.getCharacterStatus (0));
		Assert.Equal (0, WeaponRefManager.getCharacterStatus (2));
		Assert.Equal (0, WeaponRefManager.getWeaponStatus (1));
		Assert.Equal (0, WeaponRefManager.getCurrentCharacterEquipped ());
		Assert.Equal (0, WeaponRefManager.getCurrentWeaponEquipped ());
	}
}
