/*
 * Plays rounds of the Game scene frame by frame and checks firing and upgrades, skill shots, life
 * and energy, the results panel, gifts, and the wave-driven and timed stage scripts. Most tests
 * set Config.currentScene and unlock states before start builds the scene. Bullets are found by
 * name through next, which steps the clock in frames of 1/32 s until new objects appear and
 * returns the wait. Timings are therefore compared with a tolerance of about one frame. pattern
 * turns each volley into text by matching every bullet's height to the player's spawn points.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The game round, through GameManager in the Game scene as Scenes.game builds it.
/// </summary>
public class RoundTests : GameTest {

	/// <summary>
	/// The stage index must be set before the scene is built; one frame then lets the round's
	/// start-up run.
	/// </summary>
	static GameManager start(int stage){
		Config.currentScene = stage;
		GameManager manager = Scenes.game ();
		Engine.step (frame);
		return manager;
	}

	/// <summary>
	/// Spawn point and level of each bullet in a volley, in firing order.
	/// </summary>
	static string pattern(GameObject[] bullets){
		Transform[] spaws = Player.getInstance ().getSpaws ();
		// Matching is by exact y, and a bullet at no spawn height gets index -1. For example two
		// level-0 bullets from spawns 1 then 0 give "1/0 0/0".
		return string.Join (" ", bullets.Select (b => System.Array.FindIndex (spaws, s => s.position.y == b.transform.position.y) + "/" + b.GetComponent<BulletController> ().level));
	}

	[Fact]
	public void roundStartsTheChosenStageWithTheBossBarHidden(){
		// Stage index 5 selects SceneSetup5, and only one setup exists.
		GameManager manager = start (5);
		Assert.True (Config.isPlayingGame ());
		Assert.IsType<SceneSetup5> (manager.getSceneSetup ());
		Assert.Single (Object.FindObjectsOfType<SceneSetup> ());
		Assert.False (PowerManager.getInstance ().bossLife.enabled);
	}

	[Fact]
	public void equippedWeaponFiresEveryHalfSecondUntilTheRoundEnds(){
		// Status 2 also equips weapon 2, so its first single volley comes from spawn 0 at level 0
		// and plays shot2.
		WeaponRefManager.setWeaponStatus (2, 2);
		start (0);
		(float wait, GameObject[] volley) = next ("Bullet");
		Assert.Equal (0.5f, wait, 0.01f);
		Assert.Equal ("0/0", pattern (volley));
		Assert.True (SoundManager.getInstance ().shot2.isPlaying);
		Assert.Equal (0.5f, next ("Bullet").Item1, 0.01f);
		GameManager.getInstance ().endGame (false);
		// next watches for 3 seconds, so this shows no volley at all after the round ends.
		Assert.Empty (next ("Bullet").Item2);
	}

	[Fact]
	public void upgradesChangeTheIntervalAndThePattern(){
		start (0);
		PlayerWeapon weapon = Player.getInstance ().weapons [0];
		next ("Bullet");
		// The last three entries match, so upgrades past level 9 no longer change the volley.
		string[] patterns = {"0/1", "1/0 0/0", "1/1 0/1", "1/0 0/0 2/0", "1/1 0/1 2/1", "0/0 1/0 2/0 3/0 4/0", "0/1 1/1 2/1 3/1 4/1", "0/0 1/0 2/0 3/0 4/0 5/0 6/0", "0/1 1/1 2/1 3/1 4/1 5/1 6/1", "0/1 1/1 2/1 3/1 4/1 5/1 6/1", "0/1 1/1 2/1 3/1 4/1 5/1 6/1"};
		float[] intervals = {0.3f, 0.4f, 0.3f, 0.4f, 0.3f, 0.3f, 0.2f, 0.3f, 0.2f, 0.2f, 0.2f};
		for (int level = 1; level <= 11; level++) {
			weapon.upgradeWeapon ();
			// The first volley after an upgrade may still be on the old schedule, so it is skipped
			// and the gap to the following one is measured.
			next ("Bullet");
			(float wait, GameObject[] volley) = next ("Bullet");
			// 0.04 s is just over one frame of 1/32 s.
			Assert.Equal (intervals [level - 1], wait, 0.04f);
			Assert.Equal (patterns [level - 1], pattern (volley));
		}
		GameManager.getInstance ().endGame (false);
		Assert.Empty (next ("Bullet").Item2);
		Config.setPlayingGame (true);
		// Firing resumes as soon as the play flag is set again, with no new start; stopFire is
		// what halts the weapon itself.
		Assert.NotEmpty (next ("Bullet").Item2);
		weapon.stopFire ();
		Assert.Empty (next ("Bullet").Item2);
	}

	[Fact]
	public void weaponsOneToSixRaiseTheirLevelsAndPowerAlike(){
		string[] patterns = {"0/1", "1/1 0/1", "1/2 0/2", "1/2 0/2", "1/2 0/2 2/2", "1/2 0/2 2/2", "0/1 1/1 2/1 3/1 4/1", "0/2 1/2 2/2 3/2 4/2", "0/2 1/2 2/2 3/2 4/2", "0/2 1/2 2/2 3/2 4/2 5/2 6/2"};
		// Weapons 1 to 6 share these powers by level; level 7 reports 0.
		int[] powers = {2, 2, 4, 4, 4, 2, 0, 2, 2, 2};
		for (int w = 1; w <= 6; w++) {
			// Engine.reset clears the scene but not PlayerPrefs, so weapons unlocked in earlier
			// passes stay unlocked.
			Engine.reset ();
			WeaponRefManager.setWeaponStatus (w, 2);
			start (0);
			PlayerWeapon weapon = Player.getInstance ().weapons [w];
			for (int level = 1; level <= 10; level++) {
				weapon.upgradeWeapon ();
				Assert.Equal (powers [level - 1], weapon.getWeaponPower ());
				// With no volley skipped, the next volley after each upgrade must already have the
				// new pattern.
				Assert.Equal (patterns [level - 1], pattern (next ("Bullet").Item2));
			}
		}
	}

	[Fact]
	public void skillShotsFlyRightAndGoPastTheRightEdgeByTheirMargin(){
		new GameObject ("Main Camera").AddComponent<Camera> ();
		float edge = Config.vBottomRight.x;
		MonoBehaviour[] skills = {skill<FireBallSkill> (), skill<MoonCut> (), skill<SwordSkill> (), skill<MultiAttack> ()};
		// Past the right edge plus this margin each shot is destroyed: 1.4 for the fireball and
		// moon cut, 3 for the sword, 2 for the multi-attack.
		float[] margins = {1.4f, 1.4f, 3.0f, 2.0f};
		((FireBallSkill)skills [0]).speed = ((MoonCut)skills [1]).speed = ((SwordSkill)skills [2]).speed = 4;
		((MultiAttack)skills [3]).speedStart = 3;
		((MultiAttack)skills [3]).speedEnd = 4;
		for (int i = 0; i < skills.Length; i++) {
			Component shot = Object.Instantiate (skills [i], new Vector3 (edge, 1, 0), Quaternion.identity) as Component;
			Engine.step (frame);
			float speed = shot.rigidbody2D.velocity.x;
			// The multi-attack's first-frame speed lies between its speedStart of 3 and speedEnd
			// of 4; the others fly at 4.
			Assert.InRange (speed, i < 3 ? 4 : 3, 4);
			float x = 0;
			while (shot != null) {
				x = shot.transform.position.x;
				Engine.step (frame);
			}
			// The last position seen before destruction lies within one frame's travel past the
			// limit; at speed 4 that is 0.125, so the fireball ends between edge+1.4 and
			// edge+1.525.
			Assert.InRange (x, edge + margins [i], edge + margins [i] + speed * frame);
		}
	}

	static T skill<T>() where T : MonoBehaviour, new(){
		// The returned component sits on a named prefab with a Rigidbody2D, whose velocity the
		// test reads.
		GameObject prefab = Engine.prefab (typeof(T).Name);
		prefab.AddComponent<Rigidbody2D> ();
		return prefab.AddComponent<T> ();
	}

	[Fact]
	public void lifeAndEnergyFollowTheCharacterAndEndTheRoundWhenLifeRunsOut(){
		// Character 3 gives 220 energy and 120 life, since losing 60 halves the life line. A
		// decrease larger than what is left returns false.
		WeaponRefManager.setCharacterStatus (3, 2);
		start (0);
		PowerManager power = PowerManager.getInstance ();
		Assert.True (power.decreasePower (220));
		Assert.False (power.decreasePower (1));
		// Energy comes back at powerRestoreStep per second: 100 after one second, capped at the
		// 220 maximum after two more.
		power.powerRestoreStep = 100;
		run (1);
		Assert.Equal (100, power.getCurrentPower ());
		run (2);
		Assert.Equal (220, power.getCurrentPower ());
		Assert.Equal (1, power.powerLine.transform.localScale.x);

		Assert.True (power.decreaseLife (60));
		Assert.Equal (0.5f, power.lifeLine.transform.localScale.x);
		Assert.Single (on ("HurtEffect"));
		Assert.True (power.decreaseLife (60));
		Assert.True (Config.isPlayingGame ());
		// Life at exactly 0 keeps the round going; only the next failing decrease ends it with
		// MISSION FAIL.
		Assert.False (power.decreaseLife (1));
		Assert.False (Config.isPlayingGame ());
		Assert.Equal ("MISSION FAIL", ScoreManager.getInstance ().scoreTitleTxt.text);

		power.decreasePower (100);
		run (2);
		// After the round ends energy no longer comes back, so 220 - 100 stays at 120.
		Assert.Equal (120, power.getCurrentPower ());
		power.setBossLife (0.5f);
		Assert.True (power.bossLifeIcon.enabled);
		Assert.Equal (0.5f, power.bossLife.transform.localScale.y);
		power.setBossLife (0);
		Assert.False (power.bossLifeBg.enabled);
	}

	[Fact]
	public void resultsPanelCountsUpTheRoundAndAddsItsCoinsToTheTotal(){
		// 100 saved coins plus the 95 earned make 195; increaseEnemy() adds 1 and increaseEnemy(2)
		// adds 2.
		PlayerPrefs.SetInt ("total_coin", 100);
		start (0);
		ScoreManager score = ScoreManager.getInstance ();
		Assert.False (score.scorePanel.activeSelf);
		score.increaseCoin (95);
		score.increaseEnemy ();
		score.increaseEnemy (2);
		Assert.Equal ("95", score.txtCoin.text);
		Assert.Equal ("3", score.txtEnemy.text);

		GameManager.getInstance ().endGame (true);
		Assert.True (score.scorePanel.activeSelf);
		Assert.Equal ("MISSION COMPLETED", score.scoreTitleTxt.text);
		Assert.Equal (Color.white, score.scoreTitleTxt.color);
		Assert.True (score.nextBtn.interactable);
		Engine.step (frame);
		// The panel counts up: one frame in, the coin line reads 3 of 95 and the total line is
		// still empty; after five seconds both are final and the total is saved.
		Assert.Equal ("COIN: 3", score.scoreCoinTxt.text);
		Assert.Equal ("", score.scoreScoreTxt.text);
		run (5);
		Assert.Equal ("COIN: 95", score.scoreCoinTxt.text);
		Assert.Equal ("KILL: 3", score.scoreKillTxt.text);
		Assert.Equal ("TOTAL COIN: 195", score.scoreScoreTxt.text);
		Assert.Equal (195, PlayerPrefs.GetInt ("total_coin"));

		// showCoins drops num coins for 0 to 5 and none for 6. With 5, one coin lies 0.6 above the
		// given y. Coins are destroyed and a frame stepped so each count starts from none.
		int[] drops = {0, 1, 2, 3, 4, 5, 0};
		for (int num = 0; num < drops.Length; num++) {
			score.showCoins (new Vector3 (1, 1, 0), num);
			Engine.step (frame);
			Assert.Equal (drops [num], on ("Coin").Length);
			if (num == 5) Assert.Contains (on ("Coin"), c => System.Math.Abs (c.transform.position.y - 1.6f) < 0.001f);
			foreach (GameObject coin in on ("Coin")) Object.Destroy (coin);
			Engine.step (frame);
		}
	}

	[Fact]
	public void waveStageBringsEachWaveWhenTheLastIsShotDownThenTheBoss(){
		// On stage 1 each formation appears only after the last is destroyed. startFreeShip adds
		// one ship at the table's level, or three on wave 6, and the boss follows only formation
		// 6.
		GameManager manager = start (1);
		SceneSetup setup = manager.getSceneSetup ();
		int[] levels = {0, 0, 0, 1, 1, 2, 2};
		for (int wave = 0; wave <= 6; wave++) {
			GameObject[] formation = next ("Formation").Item2;
			Assert.Equal ("Formation" + wave + "(Clone)", Assert.Single (formation).name);
			setup.startFreeShip ();
			EnemyFreeShip[] ships = Object.FindObjectsOfType<EnemyFreeShip> ();
			Assert.Equal (wave < 6 ? 1 : 3, ships.Length);
			Assert.All (ships, s => Assert.Equal (levels [wave], s.level));
			foreach (EnemyFreeShip ship in ships) Object.Destroy (ship.gameObject);
			Assert.Empty (on ("Boss"));
			Object.Destroy (formation [0]);
		}
		Assert.Single (next ("Boss").Item2);
		Engine.step (frame);
		// The boss bar shows one frame after the boss appears.
		Assert.Single (on ("Boss"));
		Assert.True (PowerManager.getInstance ().bossLife.enabled);
	}

	[Fact]
	public void giftTypesCountUpOrComeFromTheCaller(){
		// No frame is stepped, so the setups never start. scenePrefabs[1] counts gift types
		// through the table's cycle, while scenePrefabs[0] takes the type from the caller. The
		// assert relies on FindObjectsOfType returning creation order.
		GameManager manager = Scenes.game ();
		SceneSetup counting = Object.Instantiate (manager.scenePrefabs [1]) as SceneSetup;
		SceneSetup given = Object.Instantiate (manager.scenePrefabs [0]) as SceneSetup;
		int[] types = {2, 2, 2, 2, 0, 1, 2, 0};
		foreach (int type in types) counting.initGift (Vector3.right);
		given.initGift (Vector3.right, 1);
		Assert.Equal (types.Append (1), Object.FindObjectsOfType<BoxGift> ().Select (g => g.type));

		SceneSetup opening = Object.Instantiate (manager.scenePrefabs [3]) as SceneSetup;
		Config.setPlayingGame (true);
		// Once play is on and a frame runs, scenePrefabs[3] places four gifts of its own.
		Engine.step (frame);
		Assert.Equal (types.Length + 4, Object.FindObjectsOfType<BoxGift> ().Length);
		opening.initGift (Vector3.right);
		opening.initGift (Vector3.right);
		Assert.Equal (2, Object.FindObjectsOfType<BoxGift> ().Last ().type);
	}

	[Fact]
	public void timedStageBringsWavesAndBossAtSecondsOfPlay(){
		// Stage 10 places four gifts at start and brings formations at 10, 30, 50 and 60 seconds
		// of play. The five paused seconds after 30 are not counted, so formation 3 still comes at
		// 50. The boss appears only with formation 4 at 60.
		start (10);
		Engine.step (frame);
		Assert.Equal (4, on ("Gift").Length);
		float played = 0;
		foreach ((int second, string name) in new[] {(10, "Formation1"), (30, "Formation2"), (50, "Formation3"), (60, "Formation4")}) {
			(float wait, GameObject[] fresh) = next (name, 70);
			played += wait;
			Assert.Equal (second, played, 0.1f);
			if (second == 30) {
				Config.setPlayingGame (false);
				run (5);
				Config.setPlayingGame (true);
			}
			Assert.Equal (second == 60, on ("Boss").Length == 1);
		}
	}
}
