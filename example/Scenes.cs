// Part of the example, which does the engine's part: the Title, Stage and Game scenes as the Unity
// scenes hold them, with their objects, components, inspector fields and prefabs. The prefabs'
// art is left out: each is a blank placeholder named for what it stands for.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene of the game into the engine stand-in's empty scene.
/// </summary>
public static class Scenes {

	/// <summary>
	/// The Title scene: a Loader for the sounds and the title canvas with its two toggles.
	/// </summary>
	public static TitleCanvasHandler title(){
		loader ();
		GameObject canvas = Engine.prefab ("TitleCanvas");
		TitleCanvasHandler handler = canvas.AddComponent<TitleCanvasHandler> ();
		handler.toggleSound = new GameObject ("ToggleSound").AddComponent<Toggle> ();
		handler.toggleMusic = new GameObject ("ToggleMusic").AddComponent<Toggle> ();
		handler.AppTrackerAndroidPrefab = Engine.prefab ("AppTracker");
		// Instantiated so that its fields are set before its Awake runs, as in a loaded scene.
		handler = Object.Instantiate (handler) as TitleCanvasHandler;
		handler.toggleSound.onValueChanged.AddListener (isOn => handler.ClickToggleSound ());
		handler.toggleMusic.onValueChanged.AddListener (isOn => handler.ClickToggleMusic ());
		return handler;
	}

	/// <summary>
	/// The Stage scene: fourteen stage buttons, stageIndex 0 to 13.
	/// </summary>
	public static StageButton[] stage(){
		StageButton[] buttons = new StageButton[14];
		for (int i = 0; i < buttons.Length; i++) {
			buttons [i] = new GameObject ("StageButton" + i).AddComponent<StageButton> ();
			buttons [i].stageIndex = i;
			buttons [i].uiText = new GameObject ("Label" + i).AddComponent<Text> ();
		}
		return buttons;
	}

	/// <summary>
	/// The Game scene: the camera, a Loader, the player with its weapons, the power and score
	/// managers, and the GameManager with the fourteen stage prefabs.
	/// </summary>
	public static GameManager game(){
		new GameObject ("Main Camera").AddComponent<Camera> ();
		loader ();

		GameObject ship = new GameObject ("Player");
		ship.transform.position = new Vector3 (-6, 0, 0);
		Player player = ship.AddComponent<Player> ();
		player.spaws = new Transform[7];
		for (int i = 0; i < player.spaws.Length; i++) {
			player.spaws [i] = new GameObject ("Spawn" + i).transform;
			player.spaws [i].position = new Vector3 (-5, (i % 2 == 0 ? -0.3f : 0.3f) * i, 0);
		}
		player.weapons = new PlayerWeapon[] {ship.AddComponent<PlayerWeapon0> (), ship.AddComponent<PlayerWeapon1> (), ship.AddComponent<PlayerWeapon2> (), ship.AddComponent<PlayerWeapon3> (), ship.AddComponent<PlayerWeapon4> (), ship.AddComponent<PlayerWeapon5> (), ship.AddComponent<PlayerWeapon6> ()};
		BulletController bullet = Engine.prefab ("Bullet").AddComponent<BulletController> ();
		bullet.gameObject.AddComponent<Rigidbody2D> ();
		bullet.speed = 12;
		foreach (PlayerWeapon weapon in player.weapons) weapon.shotPrefab = bullet;
		player.hurtEffectPrefab = Engine.prefab ("HurtEffect");

		PowerManager power = new GameObject ("PowerManager").AddComponent<PowerManager> ();
		fill<Image> (power);
		power.powerRestoreStep = 5;

		ScoreManager score = new GameObject ("ScoreManager").AddComponent<ScoreManager> ();
		fill<Text> (score);
		score.scorePanel = new GameObject ("ScorePanel");
		score.nextBtn = new GameObject ("Next").AddComponent<Button> ();
		score.coinObject = Engine.prefab ("Coin");

		GameManager manager = new GameObject ("GameManager").AddComponent<GameManager> ();
		manager.scenePrefabs = new SceneSetup[] {stage<SceneSetup0> (), stage<SceneSetup1> (), stage<SceneSetup2> (), stage<SceneSetup3> (), stage<SceneSetup4> (), stage<SceneSetup5> (), stage<SceneSetup6> (), stage<SceneSetup7> (), stage<SceneSetup8> (), stage<SceneSetup9> (), stage<SceneSetup10> (), stage<SceneSetup11> (), stage<SceneSetup12> (), stage<SceneSetup13> ()};
		return manager;
	}

	/// <summary>
	/// A stage prefab with its EnemyWave of seven formations, free ship, gift, boss and asteroids,
	/// and its second and third free ships where the class has them.
	/// </summary>
	static SceneSetup stage<T>() where T : SceneSetup, new(){
		T setup = Engine.prefab (typeof(T).Name).AddComponent<T> ();
		setup.enemyWave = Engine.prefab ("EnemyWave").AddComponent<EnemyWave> ();
		setup.enemyWave.enemyPrefabs = new GameObject[7];
		for (int i = 0; i < 7; i++) setup.enemyWave.enemyPrefabs [i] = Engine.prefab ("Formation" + i);
		setup.freeShip = Engine.prefab ("FreeShip").AddComponent<EnemyFreeShip> ();
		setup.boxGift = Engine.prefab ("Gift").AddComponent<BoxGift> ();
		setup.boss = Engine.prefab ("Boss").AddComponent<Boss> ();
		setup.asteroidPrefabs = new GameObject[] {Engine.prefab ("AsteroidBig"), Engine.prefab ("AsteroidSmall")};
		foreach (string name in new string[] {"freeship2Prefab", "freeship3Prefab"}) {
			FieldInfo field = typeof(T).GetField (name);
			if (field != null) field.SetValue (setup, Engine.prefab ("FreeShip" + name [8]));
		}
		return setup;
	}

	/// <summary>
	/// The Loader, holding a SoundManager prefab with every AudioSource set.
	/// </summary>
	static Loader loader(){
		Loader loader = new GameObject ("Loader").AddComponent<Loader> ();
		loader.soundManagerPrefab = Engine.prefab ("SoundManager").AddComponent<SoundManager> ();
		fill<AudioSource> (loader.soundManagerPrefab);
		return loader;
	}

	/// <summary>
	/// Sets each public field of type T to a new object of that name in the scene.
	/// </summary>
	static void fill<T>(Component target) where T : Component, new(){
		foreach (FieldInfo field in target.GetType ().GetFields ()) {
			if (field.FieldType == typeof(T)) field.SetValue (target, new GameObject (field.Name).AddComponent<T> ());
		}
	}
}
