/*
 * Starts the base wave flow after one second, and gives each gift exactly the type passed in.
 */
using UnityEngine;

public class SceneSetup0 : SceneSetup {

	void Start () {
		Invoke("startScene",1);
		InvokeRepeating("startFreeShip",10, Random.Range(10f,15f));
	}
	
	public override void initGift(Vector3 pos,int gType=0) {
		BoxGift gift = Instantiate(boxGift,pos,Quaternion.identity) as BoxGift;
		gift.setType(gType);
		giftIndex++;
	}
}
