/*
 * Runs a timed level that layers numbered enemy waves over steady spawns. Gifts, three free ship
 * types and three asteroid streams repeat, while showBoss starts waves 3, 6 and 4 at 10, 30 and 45
 * playing seconds and spawns the boss at 50.
 */
using UnityEngine;

public class SceneSetup6 : SceneSetup {
	public GameObject freeship2Prefab;
	public GameObject freeship3Prefab;
	
	private int countSecToShowBoss;

	void Start () {
		startScene();
	}

	public override void startScene() {
		float delay = 3;
		for(int i=0;i<5;i++) randomGift();
		InvokeRepeating("randomGift",10,5);
		InvokeRepeating("startFreeShip",5,7);
		InvokeRepeating("startFreeShip2",4,5);
		InvokeRepeating("startFreeShip3",8,8);
		InvokeRepeating("randomAsteroidTop",delay+1,1);
		InvokeRepeating("randomAsteroidBottom",delay+5,3);
		InvokeRepeating("randomAsteroidBoth",delay+2,4);
		InvokeRepeating("showBoss",1,1);
	}
	
	//menampilkan free ship index 1
	public override void startFreeShip() {
		if(!Config.isPlayingGame()) return;
		
		Instantiate(freeShip);
	}

	public override void nextWave() {
		// Only the current wave object is removed; the showBoss counter, not waveIndex, moves the
		// level on.
		Destroy(enemyWaveInstance.gameObject);
	}

	//menampilkan free ship index 2
	public void startFreeShip2() {
		if(!Config.isPlayingGame()) return;
		
		Instantiate(freeship2Prefab);
	}
	
	//menampilkan free ship index 3
	public void startFreeShip3() {
		if(!Config.isPlayingGame()) return;
		
		Instantiate(freeship3Prefab);
	}
	
	private void showBoss() {
		if(!Config.isPlayingGame()) return;

		countSecToShowBoss ++;
		// Ticks are one-second steps counted only while playing, so the boss arrives five playing
		// seconds after wave 4 starts.
		if(countSecToShowBoss >= 50) {
			Instantiate(boss);
			CancelInvoke("showBoss");
		}
		if(countSecToShowBoss == 10) {
			startEnemyWaveNum(3);
		}
		else if(countSecToShowBoss == 30) {
			startEnemyWaveNum(6);
		}
		else if(countSecToShowBoss == 45) {
			startEnemyWaveNum(4);
		}
	}
	
	private void randomGift() {
		if(!Config.isPlayingGame()) return;
		
		// Five upfront gifts plus ten timed ones reach 15; the next call cancels the timer but
		// still drops a gift.
		if(giftIndex >= 15) CancelInvoke("randomGift");
		
		float y = Random.Range(Config.vTopLeft.y,Config.vBottomLeft.y);
		float x = Config.vTopRight.x + Random.Range(2f,10f);
		
		initGift(new Vector3(x,y,-1),0);
	}
}
