/*
 * Runs a timed level: four gifts at once, more every 5 s, three free ship types and two asteroid
 * streams. showBoss starts waves 1, 2 and 3 at 10, 30 and 50 playing seconds, then the boss and
 * wave 4 together at 60.
 */
using UnityEngine;

public class SceneSetup10 : SceneSetup {
	public GameObject freeship2Prefab;
	public GameObject freeship3Prefab;

	private int countSecToShowBoss;

	void Start () {
		startScene();
	}

	public override void startScene() {
		float delay = 3;
		// Four upfront gifts take giftIndex to 4, so under the base type rule the first timed gift
		// is type 0.
		for(int i=0;i<4;i++) randomGift();
		InvokeRepeating("randomGift",10,5);
		InvokeRepeating("startFreeShip",5,7);
		InvokeRepeating("startFreeShip2",4,5);
		InvokeRepeating("startFreeShip3",8,8);
		InvokeRepeating("randomAsteroidTop",delay+1,3);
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
		// The boss check comes first and does not return, so the 60th tick also reaches the wave 4
		// branch; CancelInvoke only stops later ticks.
		if(countSecToShowBoss >= 60) {
			Instantiate(boss);
			CancelInvoke("showBoss");
		}
		if(countSecToShowBoss == 10) {
			startEnemyWaveNum(1);
		}
		else if(countSecToShowBoss == 30) {
			startEnemyWaveNum(2);
		}
		else if(countSecToShowBoss == 50) {
			startEnemyWaveNum(3);
		}else if(countSecToShowBoss == 60) {
			startEnemyWaveNum(4);
		}
	}

	private void randomGift() {
		if(!Config.isPlayingGame()) return;

		// The call that finds giftIndex at 15 cancels the timer but still drops its gift.
		if(giftIndex >= 15) CancelInvoke("randomGift");

		float y = Random.Range(Config.vTopLeft.y,Config.vBottomLeft.y);
		float x = Config.vTopRight.x + Random.Range(2f,10f);

		initGift(new Vector3(x,y,-1),0);
	}
}
