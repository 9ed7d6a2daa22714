/*
 * Starts the base waves after 1 s and free ships from 10 s.
 */
using UnityEngine;

public class SceneSetup1 : SceneSetup {

	void Start () {
		Invoke("startScene",1);
		InvokeRepeating("startFreeShip",10, Random.Range(10f,15f));
	}
}
