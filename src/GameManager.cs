using UnityEngine;

/// <summary>
/// Singleton that starts the stage chosen on the Stage screen, begins play and ends the round with
/// the results panel.
/// </summary>
public class GameManager : MonoBehaviour {

	public static GameManager instance;

	// One stage prefab for each stage index, SceneSetup0 to SceneSetup13.
	public SceneSetup[] scenePrefabs;

	SceneSetup sceneSetup;

	void Awake(){
		if (instance == null) {
			instance = this;
		} else if (instance != this) {
			Destroy(gameObject);
		}
	}

	void Start () {
		PowerManager.getInstance ().initPower ();
		Config.setPlayingGame (true);
		sceneSetup = Instantiate (scenePrefabs [Config.currentScene]) as SceneSetup;
	}

	public static GameManager getInstance(){
		return instance;
	}

	public SceneSetup getSceneSetup(){
		return sceneSetup;
	}

	public void endGame(bool isWin){
		Config.setPlayingGame (false);
		ScoreManager.getInstance ().showScorePanel (isWin);
	}
}
