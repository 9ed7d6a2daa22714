// Stand-in for the Unity engine, not Unity's code: the scene and the clock that runs it. Unity
// runs its own loop; here the tests and the example step it.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// The scene and its clock: each step runs the due invokes, Start and Update, moves the
	/// Rigidbody2D objects and then takes out what was destroyed.
	/// </summary>
	public static class Engine {
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<GameObject> destroyed = new List<GameObject>();

		public static float time { get; private set; }

		/// <summary>
		/// An empty scene at time 0 on this machine's platform; objects of the old scene compare
		/// equal to null.
		/// </summary>
		public static void reset() {
			foreach (GameObject go in scene) destroyed.Add(go);
			takeOutDestroyed();
			invokes.Clear();
			time = 0;
			Application.reset();
		}

		/// <summary>
		/// A GameObject kept out of the scene, to be copied by Instantiate; its scripts never run.
		/// </summary>
		public static GameObject prefab(string name) {
			return new GameObject(name, true);
		}

		public static void step(float deltaTime) {
			time += deltaTime;
			for (Invocation next = due(); next != null; next = due()) {
				if (next.repeatRate > 0) next.time += next.repeatRate;
				else invokes.Remove(next);
				call(next.target, next.name, true);
			}
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in scene) {
				foreach (Component c in go.components) if (c is MonoBehaviour) scripts.Add((MonoBehaviour)c);
			}
			foreach (MonoBehaviour m in scripts) {
				if (!m.started) {
					m.started = true;
					call(m, "Start", false);
				}
			}
			foreach (MonoBehaviour m in scripts) if (m.started) call(m, "Update", false);
			foreach (GameObject go in scene) {
				Rigidbody2D body = go.GetComponent<Rigidbody2D>();
				if (body != null) go.transform.position += new Vector3(body.velocity.x, body.velocity.y, 0) * deltaTime;
			}
			takeOutDestroyed();
		}

		internal static void send(Component c, string message) {
			if (c is MonoBehaviour) call((MonoBehaviour)c, message, false);
		}

		static Invocation due() {
			Invocation next = null;
			foreach (Invocation i in invokes) {
				if (i.time <= time && (next == null || i.time < next.time)) next = i;
			}
			return next;
		}

		/// <summary>
		/// Finds the method by name on the script's class or a base class, private ones included.
		/// </summary>
		static void call(MonoBehaviour target, string name, bool mustExist) {
			for (System.Type t = target.GetType(); t != typeof(MonoBehaviour); t = t.BaseType) {
				MethodInfo method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
				if (method != null) {
					method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
					return;
				}
			}
			if (mustExist) throw new System.MissingMethodException(target.GetType().Name, name);
		}

		static void takeOutDestroyed() {
			foreach (GameObject go in destroyed) {
				scene.Remove(go);
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			destroyed.Clear();
			invokes.RemoveAll(i => i.target.destroyed);
		}

		internal class Invocation {
			public MonoBehaviour target;
			public string name;
			public float time;
			public float repeatRate;

			public Invocation(MonoBehaviour target, string name, float time, float repeatRate) {
				this.target = target;
				this.name = name;
				this.time = time;
				this.repeatRate = repeatRate;
			}
		}
	}
}
