using UnityEngine;

/// <summary>
/// The stage's boss; it shows the boss bar full when it comes.
/// </summary>
public class Boss : MonoBehaviour {

	void Start () {
		PowerManager.getInstance ().setBossLife (1);
	}
}
