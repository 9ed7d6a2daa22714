using UnityEngine;

/// <summary>
/// Flies right at a fixed speed and is destroyed 1.4 units past the right screen edge.
/// </summary>
public class MoonCut : MonoBehaviour {

	public float speed;

	// Use this for initialization
	void Start () {
		rigidbody2D.velocity = Vector3.right * speed;
	}

	// Update is called once per frame
	void Update () {

		if (transform.position.x > Config.vBottomRight.x + 1.4f) {
						Destroy(gameObject);
				}
	}
}
