using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's scene and clock are static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene, a fresh install's settings and no round in play.
/// </summary>
public abstract class GameTest {
	protected const float frame = 1 / 32f;

	protected GameTest(){
		Engine.reset ();
		PlayerPrefs.DeleteAll ();
		Config.setPlayingGame (false);
		Config.currentScene = 0;
	}

	protected static void run(float seconds){
		for (float t = 0; t < seconds; t += frame) Engine.step (frame);
	}

	/// <summary>
	/// The objects on the field whose name starts with this one.
	/// </summary>
	protected static GameObject[] on(string name){
		return Object.FindObjectsOfType<GameObject> ().Where (go => go.name.StartsWith (name)).ToArray ();
	}

	/// <summary>
	/// Steps until something named so appears, at most the given seconds; returns how long it took
	/// and what appeared.
	/// </summary>
	protected static (float, GameObject[]) next(string name, float seconds = 3){
		HashSet<GameObject> before = new HashSet<GameObject> (on (name));
		float start = Engine.time;
		while (Engine.time - start < seconds) {
			Engine.step (frame);
			GameObject[] fresh = on (name).Where (go => !before.Contains (go)).ToArray ();
			if (fresh.Length > 0) return (Engine.time - start, fresh);
		}
		return (seconds, new GameObject[0]);
	}
}
