using UnityEngine;

/// <summary>
/// Each shot picks a random speed in [speedStart, speedEnd) and is destroyed 2 units past the right
/// edge.
/// </summary>
public class MultiAttack : MonoBehaviour {
	
	public float speedStart;
	public float speedEnd;
	
	// Use this for initialization
	void Start () {
		rigidbody2D.velocity = Vector3.right * Random.Range (speedStart,speedEnd);
	}
	
	// Update is called once per frame
	void Update () {
		
		if (transform.position.x > Config.vBottomRight.x + 2.0f) {
			Destroy(gameObject);
		}
	}
}
