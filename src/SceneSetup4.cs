/*
 * Runs a timed level without numbered waves. Gifts, two free ship types and three asteroid streams
 * start on fixed delays, and the boss appears once showBoss has counted 50 playing seconds.
 */
using UnityEngine;

public class SceneSetup4 : SceneSetup {
	public GameObject freeship2Prefab;

	private int countSecToShowBoss;

	void Start() {
		startScene();
	}

	public override void startScene() {
		float delay = 3;
		for(int i=0;i<4;i++) randomGift();
		InvokeRepeating("randomGift",10,5);
		InvokeRepeating("startFreeShip",5,7);
		InvokeRepeating("startFreeShip2",4,5);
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

	//menampilkan free ship index 2
	public void startFreeShip2() {
		if(!Config.isPlayingGame()) return;

		Instantiate(freeship2Prefab);
	}

	private void showBoss() {
		if(!Config.isPlayingGame()) return;

		countSecToShowBoss ++;
		// The counter rises only while the game is playing, so paused time does not bring the boss
		// closer. CancelInvoke stops the ticks once the boss spawns.
		if(countSecToShowBoss >= 50) {
			Instantiate(boss);
			CancelInvoke("showBoss");
		}
	}

	private void randomGift() {
		if(!Config.isPlayingGame()) return;

		// The call that reaches 15 still drops its gift, so 16 gifts fall in all if play is never
		// paused.
		if(giftIndex >= 15) CancelInvoke("randomGift");

		float y = Random.Range(Config.vTopLeft.y,Config.vBottomLeft.y);
		float x = Config.vTopRight.x + Random.Range(2f,10f);

		initGift(new Vector3(x,y,-1),0);
	}
}
