using UnityEngine;

/// <summary>
/// Puts one enemy formation on the field and tells the running stage once it has been shot down.
/// </summary>
public class EnemyWave : MonoBehaviour {

	// One formation prefab for each wave number.
	public GameObject[] enemyPrefabs;

	GameObject enemies;
	bool isCleared;

	public int getMaxWave(){
		return enemyPrefabs.Length - 1;
	}

	public void initEnemies(int waveNum){
		enemies = Instantiate (enemyPrefabs [waveNum]) as GameObject;
	}

	// The formation is gone once its object is destroyed; the stage hears of it only once.
	void Update () {
		if (!isCleared && enemies == null) {
			isCleared = true;
			GameManager.getInstance ().getSceneSetup ().nextWave ();
		}
	}
}
