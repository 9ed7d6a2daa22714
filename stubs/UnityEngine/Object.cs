// Stand-in for the Unity engine, not Unity's code: scene objects, components and scripts with
// their invokes, run by the clock in Engine.cs. It holds only what this project calls.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// Base of everything in a scene. A destroyed object compares equal to null, as in Unity.
	/// </summary>
	public class Object {
		public string name;
		internal bool destroyed;

		public static bool operator ==(Object a, Object b) {
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public static Object Instantiate(Object original) {
			return copy(original, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			return copy(original, position);
		}

		/// <summary>
		/// Copies the original's GameObject with all its components and their fields into the scene,
		/// points fields that referred to the original's own GameObject or components at the copy's,
		/// runs Awake on the copies and returns the copy of what was passed.
		/// </summary>
		static Object copy(Object original, Vector3? position) {
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject go = new GameObject(source.name + "(Clone)");
			go.components.Clear();
			foreach (Component c in source.components) go.components.Add(c.copy());
			foreach (Component c in go.components) {
				for (System.Type t = c.GetType(); t != typeof(Object); t = t.BaseType) {
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = f.GetValue(c);
						int index = value is Component ? source.components.IndexOf((Component)value) : -1;
						if (ReferenceEquals(value, source)) f.SetValue(c, go);
						else if (index >= 0) f.SetValue(c, go.components[index]);
					}
				}
			}
			if (position != null) go.transform.position = position.Value;
			foreach (Component c in go.components) Engine.send(c, "Awake");
			return original is GameObject ? go : go.components[source.components.IndexOf((Component)original)];
		}

		/// <summary>
		/// Takes a GameObject out of the scene at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj) {
			Engine.destroyed.Add((GameObject)obj);
		}

		public static T[] FindObjectsOfType<T>() where T : Object {
			List<T> found = new List<T>();
			foreach (GameObject go in Engine.scene) {
				if ((object)go is T) found.Add((T)(object)go);
				foreach (Component c in go.components) if (c is T) found.Add((T)(object)c);
			}
			return found.ToArray();
		}
	}

	/// <summary>
	/// An object with components; the first is its Transform. A prefab stays out of the scene.
	/// </summary>
	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool isPrefab;

		public bool activeSelf = true;

		public GameObject(string name = "GameObject") : this(name, false) {
		}

		internal GameObject(string name, bool isPrefab) {
			this.name = name;
			this.isPrefab = isPrefab;
			add(new Transform());
			if (!isPrefab) Engine.scene.Add(this);
		}

		public Transform transform {
			get { return (Transform)components[0]; }
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			add(c);
			if (!isPrefab) Engine.send(c, "Awake");
			return c;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component c in components) if (c is T) return (T)c;
			return null;
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		void add(Component c) {
			c.gameObject = this;
			components.Add(c);
		}
	}

	/// <summary>
	/// A part of a GameObject.
	/// </summary>
	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public Rigidbody2D rigidbody2D {
			get { return gameObject.GetComponent<Rigidbody2D>(); }
		}

		internal Component copy() {
			Component c = (Component)MemberwiseClone();
			if (c is MonoBehaviour) ((MonoBehaviour)c).started = false;
			return c;
		}
	}

	/// <summary>
	/// Position and scale of a GameObject.
	/// </summary>
	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	/// <summary>
	/// A component that can be switched on and off.
	/// </summary>
	public class Behaviour : Component {
		public bool enabled = true;
	}

	/// <summary>
	/// Moves its GameObject by its velocity on each step of the clock.
	/// </summary>
	public class Rigidbody2D : Component {
		public Vector2 velocity;
	}

	/// <summary>
	/// A script: the clock sends it Awake, Start and Update and runs its invokes by method name.
	/// </summary>
	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void Invoke(string methodName, float time) {
			Engine.invokes.Add(new Engine.Invocation(this, methodName, Engine.time + time, 0));
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.invokes.Add(new Engine.Invocation(this, methodName, Engine.time + time, repeatRate));
		}

		public void CancelInvoke() {
			Engine.invokes.RemoveAll(i => ReferenceEquals(i.target, this));
		}

		public void CancelInvoke(string methodName) {
			Engine.invokes.RemoveAll(i => ReferenceEquals(i.target, this) && i.name == methodName);
		}
	}
}
