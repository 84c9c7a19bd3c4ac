// Stand-in for the Unity engine (not Unity's code): the object model, the components that hold only data, and audio.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		static bool Dead(Object o) => ReferenceEquals(o, null) || o.destroyed;
		// As in Unity, a destroyed object equals null.
		public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (Dead(a) && Dead(b) && (a is null || b is null));
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other && this == other;
		public override int GetHashCode() => base.GetHashCode();

		// Copies the whole object of original with its components and their field values; the copy joins the running scene.
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			var source = original as GameObject ?? (original as Component).gameObject;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (var component in source.components.Skip(1)) {
				// The shallow copy keeps started, so a clone of an already started script never
				// gets Start, unlike Unity, which starts each new instance.
				var clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			return original is GameObject ? (T)(Object)copy : (T)(Object)copy.components[source.components.IndexOf(original as Component)];
		}

		// Removes the object at the end of the frame.
		public static void Destroy(Object obj) {
			// Destroying a component or any other non-GameObject does nothing in this stub, unlike
			// Unity, which removes the component.
			if (obj is GameObject g) Host.doomed.Add(g);
		}

		public static T[] FindObjectsOfType<T>() where T : Object => Host.scene.SelectMany(g => g.components).OfType<T>().ToArray();
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			components.Add(transform = new Transform { gameObject = this });
			Host.scene.Add(this);
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component {
		public Vector3 position, localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;
		/// <summary>
		/// Adds the offset in world space and ignores rotation, unlike Unity's default, which moves
		/// along the object's own axes.
		/// </summary>
		public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		public static void print(object message) => System.Console.WriteLine(message);
	}

	public class Animator : Behaviour {
		Dictionary<string, float> parameters = new Dictionary<string, float>();
		public void SetFloat(string name, float value) => parameters[name] = value;
		public float GetFloat(string name) => parameters.GetValueOrDefault(name);
		public void SetBool(string name, bool value) => parameters[name] = value ? 1 : 0;
		public bool GetBool(string name) => GetFloat(name) != 0;
	}

	public class Texture : Object { }

	public class Material : Object {
		public Texture mainTexture;
	}

	public class MeshRenderer : Component {
		public Material material = new Material();
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying;
		public float time;
		public void Play() { isPlaying = true; time = 0; }
	}
}
