// Stand-in for the Unity engine, not Unity's code: the UI components that this project uses.
using System.Collections.Generic;

namespace UnityEngine.UI {

	/// <summary>
	/// A picture, shown while enabled.
	/// </summary>
	public class Image : Behaviour {
	}

	/// <summary>
	/// A label.
	/// </summary>
	public class Text : Behaviour {
		public string text;
		public Color color = Color.white;
	}

	/// <summary>
	/// A button that can be clicked while interactable.
	/// </summary>
	public class Button : Behaviour {
		public bool interactable = true;
	}

	/// <summary>
	/// An on/off switch; setting isOn to a new value fires onValueChanged.
	/// </summary>
	public class Toggle : Behaviour {
		public ToggleEvent onValueChanged = new ToggleEvent();
		bool value = true;

		public bool isOn {
			get { return value; }
			set {
				if (this.value == value) return;
				this.value = value;
				onValueChanged.Invoke(value);
			}
		}

		/// <summary>
		/// The listeners called with the new value.
		/// </summary>
		public class ToggleEvent {
			List<System.Action<bool>> listeners = new List<System.Action<bool>>();

			public void AddListener(System.Action<bool> call) {
				listeners.Add(call);
			}

			public void Invoke(bool value) {
				foreach (System.Action<bool> call in listeners) call(value);
			}
		}
	}
}
