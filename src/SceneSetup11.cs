/*
 * Runs a timed level: five gifts at once, more every 5 s, three free ship types, bottom asteroids
 * every 2.5 s from 8 s and full-height ones every 3 s from 5 s. showBoss starts waves 1, 3 and 4
 * at 10, 30 and 50 playing seconds, then the boss and wave 5 at 60.
 */
using UnityEngine;

public class SceneSetup11 : SceneSetup {
	public GameObject freeship2Prefab;
	public GameObject freeship3Prefab;
	
	private int countSecToShowBoss;

	void Start () {
		startScene();
	}

	public override void startScene() {
		float delay = 3;
		// Five upfront gifts take giftIndex to 5. Ten timed gifts bring it to 15, and the next
		// call cancels the timer while still dropping one.
		for(int i=0;i<5;i++) randomGift();
		InvokeRepeating("randomGift",10,5);
		InvokeRepeating("startFreeShip",5,6);
		InvokeRepeating("startFreeShip2",4,5);
		InvokeRepeating("startFreeShip3",8,8);
		InvokeRepeating("randomAsteroidBottom",delay+5,2.5f);
		InvokeRepeating("randomAsteroidBoth",delay+2,3);
		InvokeRepeating("showBoss",1,1);
	}
	
	//menampilkan free ship index 1
	public override void startFreeShip() {
		if(!Config.isPlayingGame()) return;
		
		Instantiate(freeShip);
	}

	public override void nextWave() {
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
		// The boss check does not return, so the 60th tick spawns the boss and also starts wave 5
		// below.
		if(countSecToShowBoss >= 60) {
			Instantiate(boss);
			CancelInvoke("showBoss");
		}
		if(countSecToShowBoss == 10) {
			startEnemyWaveNum(1);
		}
		else if(countSecToShowBoss == 30) {
			startEnemyWaveNum(3);
		}
		else if(countSecToShowBoss == 50) {
			startEnemyWaveNum(4);
		}else if(countSecToShowBoss == 60) {
			startEnemyWaveNum(5);
		}
	}

	private void randomGift() {
		if(!Config.isPlayingGame()) return;

		if(giftIndex >= 15) CancelInvoke("randomGift");

		float y = Random.Range(Config.vTopLeft.y,Config.vBottomLeft.y);
		float x = Config.vTopRight.x + Random.Range(2f,10f);

		initGift(new Vector3(x,y,-1),0);
	}
}
