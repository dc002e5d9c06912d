// A stand-in for the Unity engine: the objects and components that the game's scripts call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// A live copy of a GameObject with a new copy of each component, public fields carried
		/// over; the copy joins the running scene.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject((GameObject)original);
			copy.transform.position = position;
			copy.transform.localEulerAngles = rotation.eulerAngles;
			return copy;
		}
	}

	public class GameObject : Object {
		// The objects of the running scene, in the order they were made.
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public bool activeSelf { get; private set; } = true;
		public Transform transform { get { return GetComponent<Transform>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			AddComponent<Renderer>();
			scene.Add(this);
		}

		internal GameObject(GameObject original) {
			name = original.name + "(Clone)";
			activeSelf = original.activeSelf;
			foreach (Component component in original.components) {
				Component copy = AddComponent(component.GetType());
				foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
					field.SetValue(copy, field.GetValue(component));
			}
			scene.Add(this);
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type) {
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() {
			foreach (Component component in components)
				if (component is T found)
					return found;
			return default(T);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localEulerAngles;

		// No object has a parent, so the local position is the position.
		public Vector3 localPosition {
			get { return position; }
			set { position = value; }
		}

		/// <summary>
		/// Moves in the object's own space, turned about y, the one axis the scripts turn.
		/// </summary>
		public void Translate(Vector3 translation) {
			double angle = localEulerAngles.y * Math.PI / 180;
			float cos = (float)Math.Cos(angle), sin = (float)Math.Sin(angle);
			position = new Vector3(position.x + translation.x * cos + translation.z * sin,
				position.y + translation.y,
				position.z - translation.x * sin + translation.z * cos);
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class Rigidbody : Component {
		public Vector3 position { get { return transform.position; } }
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) {
			bools[name] = value;
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;

		// The speaker's stand-in: it names the clip on standard output.
		public void Play() {
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public class GUITexture : Behaviour {
		public Rect pixelInset;
	}
}
