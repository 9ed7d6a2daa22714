/*
 * Starts waves after 2 s and drops three gifts at once, then resets giftIndex so later gifts
 * restart the type sequence.
 */
using UnityEngine;

public class SceneSetup3 : SceneSetup {

	void Start () {
		Invoke("startScene",2);
		InvokeRepeating("startFreeShip",10, Random.Range(10f,15f));
		for(int i=0;i<3;i++) startFreeGift();
		giftIndex = 0;
	}

	private void startFreeGift() {
		float y = Random.Range(Config.vTopLeft.y,Config.vBottomLeft.y);
		float x = Config.vTopRight.x + Random.Range(2f,10f);
		
		initGift(new Vector3(x,y,-1),0);
	}
}
