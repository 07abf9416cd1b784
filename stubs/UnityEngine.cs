// Stand-in for the Unity engine: only the members that src/ and the example call, and a plain frame loop.
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public enum KeyCode { Escape }

	public static class Vector3Statics {
		extension (Vector3) {
			public static Vector3 zero => Vector3.Zero;
			// Closes 95% of the gap in smoothTime.
			public static Vector3 SmoothDamp (Vector3 current, Vector3 target, ref Vector3 velocity, float smoothTime) {
				var next = target + (current - target) * MathF.Exp (-3 * Time.deltaTime / smoothTime);
				velocity = (next - current) / Time.deltaTime;
				return next;
			}
		}
	}

	public class GameObject {
		public static List<GameObject> Scene = new ();
		public List<Component> components = new ();
		public string tag;
		public bool activeSelf = true;
		public Transform transform;
		public GameObject () { transform = AddComponent<Transform> (); Scene.Add (this); }
		public T AddComponent<T> () where T : Component, new () { T c = new () { gameObject = this }; components.Add (c); return c; }
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public void SetActive (bool value) { activeSelf = value; }
		/// <summary>
		/// This also finds inactive objects, while Unity's FindWithTag returns only active ones.
		/// </summary>
		public static GameObject FindWithTag (string tag) => Scene.Find (g => g.tag == tag);
	}

	public class Component {
		public GameObject gameObject;
		public bool enabled = true;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Transform : Component {
		public Vector3 position, forward;
		List<Transform> children = new ();
		public int childCount => children.Count;
		public Transform GetChild (int index) => children[index];
		public List<Transform>.Enumerator GetEnumerator () => children.GetEnumerator ();
		/// <summary>
		/// Does not remove the child from an earlier parent, as Unity does.
		/// </summary>
		public void SetParent (Transform parent) { parent.children.Add (this); }
		public void LookAt (Vector3 point) { forward = Vector3.Normalize (point - position); }
	}

	public class Light : Component { public float intensity; }
	public class MeshRenderer : Component { }
	public class SkinnedMeshRenderer : Component { }

	public class Animator : Component {
		Dictionary<string, bool> bools = new ();
		public bool GetBool (string name) => bools.GetValueOrDefault (name);
		public void SetBool (string name, bool value) { bools[name] = value; }
	}

	public class MonoBehaviour : Component {
		public HashSet<string> sent = new ();
		List<(float at, string name)> invokes = new ();
		public void Invoke (string methodName, float time) { invokes.Add ((Time.time + time, methodName)); }
		public void Send (string message) => GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		public void RunInvokes () {
			foreach (var due in invokes.Where (i => i.at <= Time.time).ToList ()) { invokes.Remove (due); Send (due.name); }
		}
		public static void Destroy (GameObject obj) {
			// Removes the object at once and sends OnDestroy immediately, while Unity destroys at
			// the end of the frame.
			if (GameObject.Scene.Remove (obj)) obj.components.OfType<MonoBehaviour> ().ToList ().ForEach (b => b.Send ("OnDestroy"));
		}
	}

	public static class Engine {
		// Awake and Start once each before a script's first Update, then Update, then due Invokes.
		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (var message in new[] { "Awake", "Start", "Update", "Invoke" })
				foreach (var b in GameObject.Scene.Where (g => g.activeSelf).SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ())
					if (!GameObject.Scene.Contains (b.gameObject)) continue;
					else if (message == "Invoke") b.RunInvokes ();
					else if (message == "Update" || b.sent.Add (message)) b.Send (message);
			Input.pressed = null;
		}
	}

	public static class Time { public static float deltaTime, time; }

	public static class Input {
		public static KeyCode? pressed;
		public static bool GetKeyDown (KeyCode key) => pressed == key;
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new ();
		public static int GetInt (string key, int defaultValue) => ints.GetValueOrDefault (key, defaultValue);
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static void DeleteAll () { ints.Clear (); }
	}

	public static class Application {
		public static string loadedLevelName;
		public static bool quitting;
		/// <summary>
		/// Only records the name; unlike Unity, no object of the current scene is unloaded.
		/// </summary>
		public static void LoadLevel (string name) { loadedLevelName = name; Console.WriteLine ("loading " + name); }
		public static void LoadLevelAsync (string name) => LoadLevel (name);
		public static void Quit () => quitting = true;
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine (message);
	}
}

namespace UnityEngine.UI {
	public class Image : Component { }
}
