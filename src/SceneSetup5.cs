/*
 * Runs a timed level without numbered waves: five gifts at once, more every 5 s from 10 s, three
 * free ship types and three asteroid streams. The boss comes after 50 playing seconds.
 */
using UnityEngine;

public class SceneSetup5 : SceneSetup {
	public GameObject freeship2Prefab;
	public GameObject freeship3Prefab;

	private int countSecToShowBoss;

	void Start () {
		startScene();
	}

	public override void startScene() {
		// With this delay of 4, the top, full-height and bottom asteroid streams start at 5, 6 and
		// 9 s.
		float delay = 4;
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
		if(countSecToShowBoss >= 50) {
			Instantiate(boss);
			CancelInvoke("showBoss");
		}
	}
	
	private void randomGift() {
		if(!Config.isPlayingGame()) return;
		
		// Five upfront gifts bring giftIndex to 5 and ten timed ones to 15. The call that sees 15
		// cancels the timer but still drops one, 16 in all while playing.
		if(giftIndex >= 15) CancelInvoke("randomGift");
		
		float y = Random.Range(Config.vTopLeft.y,Config.vBottomLeft.y);
		float x = Config.vTopRight.x + Random.Range(2f,10f);
		
		initGift(new Vector3(x,y,-1),0);
	}
}
