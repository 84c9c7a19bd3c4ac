// Stand-in for the Unity engine (not Unity's code): scenes, the frame loop, input, time and quitting.
// Host is not Unity's: it is the side that example/ and the tests drive, as the Unity player would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		public static List<GameObject> scene = new List<GameObject>();
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string sceneName;
		public static bool quit;
		internal static string pending;
		internal static List<GameObject> doomed = new List<GameObject>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static Collider underMouse;

		// Replaces the running scene with the one registered under name.
		public static void Load(string name) {
			foreach (var g in scene) Kill(g);
			scene.Clear();
			touching.Clear();
			underMouse = null;
			sceneName = name;
			scenes[name]();
		}

		// A template (prefab) stays out of the running scene; its copies join it.
		public static void Template(GameObject g) => scene.Remove(g);

		public static void Frame() {
			var objects = scene.ToArray();
			foreach (var b in Behaviours(objects).Where(b => !b.started).ToArray()) {
				b.started = true;
				Send(b, "Start");
			}
			foreach (var b in Behaviours(objects).Where(b => b.started).ToArray()) Send(b, "Update");
			Triggers();
			Mouse();
			foreach (var g in doomed) {
				scene.Remove(g);
				Kill(g);
			}
			doomed.Clear();
			if (pending != null) {
				Load(pending);
				pending = null;
			}
			Input.down.Clear();
			Input.mouseDown = false;
		}

		static IEnumerable<MonoBehaviour> Behaviours(IEnumerable<GameObject> objects) =>
			objects.Where(g => !g.destroyed).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.enabled);

		// OnTriggerEnter on both objects when two enabled colliders, one of them a trigger, begin to overlap.
		static void Triggers() {
			var colliders = Object.FindObjectsOfType<Collider>().Where(c => c.enabled).ToArray();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Length; i++) {
				if (!colliders[i].isTrigger) continue;
				for (int j = 0; j < colliders.Length; j++) {
					var (a, b) = (colliders[i], colliders[j]);
					if (j == i || (b.isTrigger && j < i) || !a.Overlaps(b.transform.position, b)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					SendAll(a.gameObject, "OnTriggerEnter", b);
					SendAll(b.gameObject, "OnTriggerEnter", a);
				}
			}
			touching = now;
		}

		// OnMouseEnter, OnMouseOver and OnMouseExit for the collider under the mouse, seen from the main camera.
		static void Mouse() {
			var camera = Camera.main;
			if (camera == null) return;
			var ray = camera.ScreenPointToRay(Input.mousePosition);
			Physics.Raycast(ray.origin, ray.direction, out var hit, float.PositiveInfinity);
			if (hit.collider != underMouse) {
				if (underMouse != null) SendAll(underMouse.gameObject, "OnMouseExit");
				if (hit.collider != null) SendAll(hit.collider.gameObject, "OnMouseEnter");
				underMouse = hit.collider;
			}
			if (underMouse != null) SendAll(underMouse.gameObject, "OnMouseOver");
		}

		static void SendAll(GameObject g, string message, params object[] args) {
			foreach (var b in Behaviours(new[] { g })) Send(b, message, args);
		}

		// Calls the script's message method, if it has one; as in Unity, an exception is logged and the frame goes on.
		static void Send(MonoBehaviour b, string message, params object[] args) {
			try {
				b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, args);
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine(e.InnerException);
			}
		}

		static void Kill(GameObject g) {
			g.destroyed = true;
			foreach (var c in g.components) c.destroyed = true;
		}
	}

	public enum KeyCode { A, D, E, F, R, W, Space, LeftArrow, RightArrow, UpArrow }

	public static class Input {
		public static Vector3 mousePosition;
		// Held keys; keys and the left button pressed this frame. The host sets them.
		public static HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		public static bool mouseDown;
		// The axis table: negative and positive keys of each axis; Unity's defaults, and what the project sets up.
		public static Dictionary<string, (KeyCode[] negative, KeyCode[] positive)> axes = new Dictionary<string, (KeyCode[], KeyCode[])> {
			["Horizontal"] = (new[] { KeyCode.A, KeyCode.LeftArrow }, new[] { KeyCode.D, KeyCode.RightArrow }),
			["Jump"] = (new KeyCode[0], new[] { KeyCode.Space }),
		};

		public static void Press(KeyCode key) {
			held.Add(key);
			down.Add(key);
		}

		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;

		public static float GetAxis(string axisName) {
			if (!axes.TryGetValue(axisName, out var axis)) throw new ArgumentException("Input Axis " + axisName + " is not setup.");
			return (axis.positive.Any(GetKey) ? 1 : 0) - (axis.negative.Any(GetKey) ? 1 : 0);
		}
	}

	public static class Time {
		// The fixed step of the host's frame loop, in seconds.
		public static float deltaTime = 0.02f;
	}

	public static class Application {
		public static void Quit() => Host.quit = true;
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		// The scene replaces the running one at the end of the frame.
		public static void LoadScene(string sceneName) => Host.pending = sceneName;
	}
}
