/*
 * Base spawner for a level. startScene builds the enemy wave for waveIndex and starts timed
 * asteroid spawns. nextWave replaces a finished wave or brings in the boss after the last one, and
 * gifts and free ships are placed on request. Subclasses choose the timing in their own Start and
 * may override these steps.
 */
using UnityEngine;

public class SceneSetup : MonoBehaviour {
	public GameObject[] asteroidPrefabs;
	public EnemyWave enemyWave;
	public EnemyFreeShip freeShip;
	public BoxGift boxGift;
	public Boss boss;

	protected EnemyWave enemyWaveInstance;
	protected int waveIndex;
	protected int maxWave;
	protected int giftIndex;

	public virtual void startScene() {
		enemyWaveInstance = Instantiate(enemyWave) as EnemyWave;
		maxWave = enemyWaveInstance.getMaxWave();
		enemyWaveInstance.initEnemies(waveIndex);

		InvokeRepeating("randomAsteroidBoth",3,6);
	}

	
	public virtual void startEnemyWaveNum(int waveNum) {
		enemyWaveInstance = Instantiate(enemyWave) as EnemyWave;
		// The new wave replaces the stored reference without changing maxWave or waveIndex.
		enemyWaveInstance.initEnemies(waveNum);
	}

	public virtual void startFreeShip() {
		if(!Config.isPlayingGame()) return;

		EnemyFreeShip freeShipIns;

		int numFreeShip = 0;

		// One ship normally; after the last wave the loop runs for i = 0 to 2, giving three.
		// waveIndex 3 or 4 gives level 1, and 5 and up gives level 2.
		if(waveIndex >= maxWave) numFreeShip = 2;
		for(int i=0;i<=numFreeShip;i++) {
			freeShipIns = Instantiate(freeShip) as EnemyFreeShip;
			if(waveIndex > 4) freeShipIns.setLevel(2);
			else if(waveIndex > 2) freeShipIns.setLevel(1);
		}
	}

	public virtual void nextWave() {
		waveIndex++;
		// With maxWave 3, waves 0 to 3 play in turn, and the call that raises waveIndex to 4
		// spawns the boss instead.
		if(waveIndex <= maxWave) {
			Destroy(enemyWaveInstance.gameObject);
			startScene();
		}
		else {
			Instantiate(boss);
		}
	}

	public EnemyWave getEnemyWave() {
		return enemyWaveInstance;
	}

	public virtual void initGift(Vector3 pos,int gType = 0) {
		BoxGift gift = Instantiate(boxGift,pos,Quaternion.identity) as BoxGift;
		// The gift type comes from giftIndex alone: indices 0 to 3 give type 2, then
		// (giftIndex+2)%3 gives 4→0, 5→1, 6→2.
		if(giftIndex <= 3) gift.setType(2);
		else {
			gift.setType((giftIndex+2)%3);
		}
		
		giftIndex++;
	}

	protected void randomAsteroidTop() {
		if(!Config.isPlayingGame()) return;

		// The int Range leaves out Length, so the index stays below it; an empty prefab array makes
		// the lookup throw.
		int randIndex = Random.Range(0,asteroidPrefabs.Length);
		float y = Random.Range(Config.vTopLeft.y,0);
		// Spawn points lie 2 to 10 units beyond Config.vTopRight.x; the four asteroid methods
		// differ only in their y range.
		float x = Config.vTopRight.x + Random.Range(2f,10f);
		Instantiate(asteroidPrefabs[randIndex],new Vector3(x,y,0),Quaternion.identity);
	}

	protected void randomAsteroidBottom() {
		if(!Config.isPlayingGame()) return;

		int randIndex = Random.Range(0,asteroidPrefabs.Length);
		float y = Random.Range(Config.vBottomLeft.y,0);
		float x = Config.vTopRight.x + Random.Range(2f,10f);
		Instantiate(asteroidPrefabs[randIndex],new Vector3(x,y,0),Quaternion.identity);
	}

	protected void randomAsteroidMiddle() {
		if(!Config.isPlayingGame()) return;

		int randIndex = Random.Range(0,asteroidPrefabs.Length);
		float y = Random.Range(Config.vTopLeft.y/2,Config.vBottomLeft.y/2);
		float x = Config.vTopRight.x + Random.Range(2f,10f);
		Instantiate(asteroidPrefabs[randIndex],new Vector3(x,y,0),Quaternion.identity);
	}
	
	protected void randomAsteroidBoth() {
		if(!Config.isPlayingGame()) return;

		int randIndex = Random.Range(0,asteroidPrefabs.Length);
		float y = Random.Range(Config.vTopLeft.y,Config.vBottomLeft.y);
		float x = Config.vTopRight.x + Random.Range(2f,10f);
		Instantiate(asteroidPrefabs[randIndex],new Vector3(x,y,0),Quaternion.identity);
	}
}
