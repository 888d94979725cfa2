// Stand-in for the Unity engine (UnityEngine), the host of these scripts, which is not rebuilt here:
// only the members that the scripts call, and Engine, the engine's own part that the start and the
// tests need (a new empty scene, and frames that run Start, Update and coroutines).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		// false for null, and once destroyed
		public static implicit operator bool(Object obj) { return obj != null && !obj.destroyed; }

		public static void Destroy(Object obj) { obj.OnDestroyed(); }

		internal virtual void OnDestroyed() { destroyed = true; }
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal readonly List<GameObject> children = new List<GameObject>();
		readonly GameObject parent;
		public readonly Transform transform;

		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy { get { return activeSelf && (parent == null || parent.activeInHierarchy); } }

		public GameObject(string name, GameObject parent = null) {
			this.name = name;
			this.parent = parent;
			parent?.children.Add(this);
			Engine.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this, name = name };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>(false).FirstOrDefault(); }

		// this object first, then its children, depth first
		public T[] GetComponentsInChildren<T>(bool includeInactive) {
			return Tree(includeInactive).SelectMany(o => o.components.OfType<T>()).ToArray();
		}

		IEnumerable<GameObject> Tree(bool includeInactive) {
			if (!includeInactive && !activeInHierarchy)
				return Enumerable.Empty<GameObject>();
			return children.SelectMany(c => c.Tree(includeInactive)).Prepend(this);
		}

		// Calls the method of that name, private ones too, on each script of this object.
		public void SendMessage(string methodName, object value) {
			bool received = false;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray()) {
				MethodInfo method = script.GetType().GetMethod(methodName, Engine.Flags);
				if (method == null)
					continue;
				method.Invoke(script, new[] { value });
				received = true;
			}
			if (!received)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		internal override void OnDestroyed() {
			base.OnDestroyed();
			components.ForEach(c => c.destroyed = true);
			children.ToList().ForEach(Destroy);
			parent?.children.Remove(this);
			Engine.objects.Remove(this);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObject.GetComponentsInChildren<T>(includeInactive); }

		internal override void OnDestroyed() {
			base.OnDestroyed();
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine(IEnumerator routine) { Engine.Run(this, routine); }
	}

	public class Transform : Component {
		public Quaternion localRotation;

		// a direct child by name, null when there is none
		public Transform FindChild(string name) {
			return gameObject.children.FirstOrDefault(c => c.name == name)?.transform;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public override string ToString() { return $"({x:0.0}, {y:0.0}, {z:0.0})"; }
	}

	public struct Quaternion {
		public float x, y, z, w;

		// degrees; z first, then x, then y
		public static Quaternion Euler(float x, float y, float z) {
			const float toRadians = MathF.PI / 180f;
			System.Numerics.Quaternion q = System.Numerics.Quaternion.CreateFromYawPitchRoll(y * toRadians, x * toRadians, z * toRadians);
			return new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W };
		}
	}

	public class Camera : Behaviour { }
	public class AudioListener : Behaviour { }
	public class Rigidbody : Component { }

	public class Collision {
		public readonly GameObject gameObject;

		public Collision(GameObject other) { gameObject = other; }
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) { return ints.TryGetValue(key, out int value) ? value : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Debug {
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Screen {
		public static int width = 1920, height = 1200;
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public class Texture2D : Object { }
	public class GUIStyleState { public Texture2D background; }

	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState(), focused = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
	}

	public class GUISkin { public GUIStyle button = new GUIStyle(); }
	public static class GUI { public static GUISkin skin = new GUISkin(); }

	// The engine's own part: the scene's objects, its clock and its frames.
	public static class Engine {
		internal const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float resumeAt)> coroutines = new();
		static float time;

		// a new empty scene, as a scene load gives
		public static void NewScene() {
			objects.Clear();
			coroutines.Clear();
			time = 0;
		}

		// One frame of the given length: Start once for each new script, Update, then the coroutines whose wait is over.
		public static void Frame(float seconds) {
			MonoBehaviour[] scripts = objects.Where(o => o.activeInHierarchy)
				.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToArray();
			foreach (MonoBehaviour script in scripts.Where(s => !s.started)) {
				script.started = true;
				Call(script, "Start");
			}
			foreach (MonoBehaviour script in scripts)
				Call(script, "Update");
			time += seconds;
			foreach (var coroutine in coroutines.Where(c => c.resumeAt <= time).ToArray()) {
				coroutines.Remove(coroutine);
				Run(coroutine.owner, coroutine.routine);
			}
		}

		static void Call(MonoBehaviour script, string method) {
			if (script)
				script.GetType().GetMethod(method, Flags, Type.EmptyTypes)?.Invoke(script, null);
		}

		// runs a coroutine up to its next yield; a WaitForSeconds holds it for its seconds
		internal static void Run(MonoBehaviour owner, IEnumerator routine) {
			if (!owner || !routine.MoveNext())
				return;
			float wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
			coroutines.Add((owner, routine, time + wait));
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}
}
