using UnityEngine;

/// <summary>
/// Flies right at a fixed speed and is destroyed 3 units past the right screen edge.
/// </summary>
public class SwordSkill : MonoBehaviour {
	
	public float speed;
	
	// Use this for initialization
	void Start () {
		rigidbody2D.velocity = Vector3.right * speed;
	}
	
	// Update is called once per frame
	void Update () {
		
	if (transform.position.x > Config.vBottomRight.x + 3.0f) {
			Destroy(gameObject);
				}
	}
}
