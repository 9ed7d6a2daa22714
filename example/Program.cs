// The start of the game without Unity. This console program does the engine's part and no more:
// it builds each scene as the Unity scene holds it (Scenes.cs), steps the engine stand-in's clock
// at a fixed frame time and clicks as a player would. The game itself is the scripts in src/.
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays Title, Stage and Game: the title clicks named on the command line, the stage it names,
/// then that many seconds of play.
/// </summary>
public static class Program {

	const float frameTime = 0.02f;
	const string usage = "usage: dotnet run --project example -- STAGE SECONDS [CLICK ...]\n  STAGE 1 to 14, SECONDS of play; CLICK on the title screen, in order: sound, music, rate, facebook, twitter, ads, market, free";

	public static int Main(string[] args){
		int stage = 0, seconds = 0;
		if (args.Length < 2 || !int.TryParse (args [0], out stage) || !int.TryParse (args [1], out seconds) || stage < 1 || stage > 14) {
			Console.WriteLine (usage);
			return 2;
		}

		Engine.reset ();
		TitleCanvasHandler title = Scenes.title ();
		Engine.step (frameTime);
		Console.WriteLine (titleScreen (title));
		foreach (string click in args.Skip (2)) {
			Console.WriteLine ("click " + click);
			switch (click) {
			case "sound": title.toggleSound.isOn = !title.toggleSound.isOn; break;
			case "music": title.toggleMusic.isOn = !title.toggleMusic.isOn; break;
			case "rate": title.ClickRateUs (); break;
			case "facebook": title.ClickShareFacebook (); break;
			case "twitter": title.ClickShareTwitter (); break;
			case "ads": title.ClickAds (); break;
			case "market": title.ClickMarket (); break;
			case "free": title.ClickFreeStage (); break;
			default: Console.WriteLine (usage); return 2;
			}
			Engine.step (frameTime);
			if (Application.loadedLevelName != null) {
				Console.WriteLine ("The scene " + Application.loadedLevelName + " is not in this build; the run ends here.");
				return 0;
			}
		}
		Console.WriteLine (titleScreen (title));
		Console.WriteLine ("click Play");
		title.ClickToGame ();

		Engine.reset ();
		StageButton[] buttons = Scenes.stage ();
		Engine.step (frameTime);
		Console.WriteLine ("Stage: " + string.Join (" ", buttons.Select (b => b.uiText.text)) + "; click " + stage);
		buttons [stage - 1].ClickStage ();

		Engine.reset ();
		Scenes.game ();
		Dictionary<GameObject, float> formations = new Dictionary<GameObject, float> ();
		for (int frame = 1; frame * frameTime <= seconds + frameTime / 2; frame++) {
			Engine.step (frameTime);
			// The example stands in for the physics here: the player's bullets shoot down each
			// formation four seconds after it appears.
			foreach (GameObject formation in on ("Formation")) {
				if (!formations.ContainsKey (formation)) formations [formation] = Engine.time;
				else if (Engine.time - formations [formation] >= 4) {
					Console.WriteLine (string.Format ("{0,5:0.0}s {1} shot down (the example stands in for the physics)", Engine.time, formation.name));
					UnityEngine.Object.Destroy (formation);
					formations.Remove (formation);
				}
			}
			if (frame % (int)Math.Round (5 / frameTime) == 0) Console.WriteLine (screen ());
		}
		return 0;
	}

	/// <summary>
	/// What the Game screen shows: the field, the bars, coins and kills.
	/// </summary>
	static string screen(){
		PowerManager power = PowerManager.getInstance ();
		ScoreManager score = ScoreManager.getInstance ();
		return string.Format ("{0,5:0.0}s bullets {1}, asteroids {2}, free ships {3}, gifts {4}, formations {5}, boss {6} | life {7:0%}, energy {8:0%}, boss bar {9} | coins {10}, kills {11}",
			Engine.time, on ("Bullet").Length, on ("Asteroid").Length, on ("FreeShip").Length, on ("Gift").Length, on ("Formation").Length, on ("Boss").Length > 0 ? "on the field" : "not yet",
			power.lifeLine.transform.localScale.x, power.powerLine.transform.localScale.x, power.bossLife.enabled ? power.bossLife.transform.localScale.y.ToString ("0%") : "hidden",
			score.txtCoin.text, score.txtEnemy.text);
	}

	static GameObject[] on(string name){
		return UnityEngine.Object.FindObjectsOfType<GameObject> ().Where (go => go.name.StartsWith (name)).ToArray ();
	}

	/// <summary>
	/// Which music plays and how the two toggles stand.
	/// </summary>
	static string titleScreen(TitleCanvasHandler title){
		SoundManager sound = SoundManager.getInstance ();
		string music = sound.background.isPlaying ? "music track 0 plays" : sound.background1.isPlaying ? "music track 1 plays" : "no music";
		return "Title: " + music + "; sound toggle " + (title.toggleSound.isOn ? "on" : "off") + ", music toggle " + (title.toggleMusic.isOn ? "on" : "off");
	}
}
