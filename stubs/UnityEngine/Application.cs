// Stand-in for the Unity engine, not Unity's code: the application, saved settings, the camera
// and audio, as far as this project uses them.
using System.Collections.Generic;

namespace UnityEngine {

	public enum RuntimePlatform {
		OSXPlayer,
		WindowsPlayer,
		LinuxPlayer,
		IPhonePlayer,
		Android
	}

	/// <summary>
	/// Scene loading and links. There are no scene files here: LoadLevel keeps and prints the name,
	/// OpenURL keeps and prints the address.
	/// </summary>
	public static class Application {
		public static string loadedLevelName { get; private set; }
		public static string openedURL { get; private set; }

		/// <summary>
		/// This machine's desktop platform; a test may set another.
		/// </summary>
		public static RuntimePlatform platform;

		internal static void reset() {
			loadedLevelName = null;
			openedURL = null;
			platform = System.OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : System.OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
		}

		static Application() {
			reset();
		}

		public static void LoadLevel(string name) {
			loadedLevelName = name;
			System.Console.WriteLine("LoadLevel: " + name);
		}

		public static void OpenURL(string url) {
			openedURL = url;
			System.Console.WriteLine("OpenURL: " + url);
		}
	}

	/// <summary>
	/// Saved settings, kept in memory.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) {
			return values.ContainsKey(key) ? (int)values[key] : defaultValue;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}

		public static string GetString(string key, string defaultValue = "") {
			return values.ContainsKey(key) ? (string)values[key] : defaultValue;
		}

		public static void SetString(string key, string value) {
			values[key] = value;
		}

		public static void DeleteAll() {
			values.Clear();
		}
	}

	/// <summary>
	/// An orthographic camera; the main one is the first in the scene.
	/// </summary>
	public class Camera : Behaviour {
		public float orthographicSize = 5;
		public float aspect = 16f / 9f;

		public static Camera main {
			get {
				foreach (GameObject go in Engine.scene) {
					Camera c = go.GetComponent<Camera>();
					if (c != null) return c;
				}
				return null;
			}
		}

		/// <summary>
		/// Viewport (0,0) is the bottom left of the view and (1,1) the top right.
		/// </summary>
		public Vector3 ViewportToWorldPoint(Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - 0.5f) * 2 * orthographicSize * aspect, c.y + (p.y - 0.5f) * 2 * orthographicSize, c.z + p.z);
		}
	}

	/// <summary>
	/// A sound; here only whether it is playing.
	/// </summary>
	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}

		public void Stop() {
			isPlaying = false;
		}

		public void Pause() {
			isPlaying = false;
		}
	}
}
