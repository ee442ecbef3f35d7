// A plain stand-in for the Unity engine, which can't run here: only what the scripts and the start call.
// Engine.Frame runs one frame of the player loop; Engine.Reset empties the scene and PlayerPrefs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public static void Frame () {
			var behaviours = GameObject.all.SelectMany (g => g.components).OfType<MonoBehaviour> ().ToList ();
			foreach (var b in behaviours.Where (b => !b.started)) {
				b.started = true;
				b.Call ("Start");
			}
			foreach (var b in behaviours)
				b.Call ("Update");
		}

		public static void Reset () {
			GameObject.all.Clear ();
			PlayerPrefs.prefs.Clear ();
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component {
		internal bool started;

		internal void Call (string name) {
			GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}

		public static void print (object message) => Console.WriteLine (message);
	}

	public class GameObject {
		internal static List<GameObject> all = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		public string name;
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			all.Add (this);
		}

		public static GameObject Find (string name) => all.Find (g => g.name == name);

		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add (component);
			(component as MonoBehaviour)?.Call ("Awake");
			return component;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		/// <summary>
		/// Searches only this object, unlike Unity, which also searches its children.
		/// </summary>
		public T GetComponentInChildren<T> () => GetComponent<T> ();

		/// <summary>
		/// Only checks for null, unlike Unity, where a destroyed object also counts as false.
		/// </summary>
		public static implicit operator bool (GameObject gameObject) => gameObject != null;
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	}

	public class Camera : Component {
		public float orthographicSize;
		/// <summary>
		/// Returns the first Camera whatever its tag and throws when there is none, unlike Unity,
		/// which looks for the MainCamera tag and gives null.
		/// </summary>
		public static Camera main => GameObject.all.Select (g => g.GetComponent<Camera> ()).First (c => c != null);
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 1280 by 720, unlike Unity, which reports the real screen size.
		/// </summary>
		public static int width => 1280;
		public static int height => 720;
	}

	public class AudioClip {
		public string name;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool isPlaying;

		public void Play () {
			Console.WriteLine ("play " + clip.name);
			isPlaying = true;
		}

		public void Stop () {
			if (isPlaying)
				Console.WriteLine ("stop " + clip.name);
			isPlaying = false;
		}
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine (message);
	}

	public static class Random {
		static System.Random random = new System.Random ();

		public static int Range (int min, int max) => random.Next (min, max);
	}

	public static class PlayerPrefs {
		internal static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0) => prefs.TryGetValue (key, out var value) ? (int)value : defaultValue;
		public static string GetString (string key, string defaultValue = "") => prefs.TryGetValue (key, out var value) ? (string)value : defaultValue;
		public static void SetInt (string key, int value) => prefs[key] = value;
		public static void SetString (string key, string value) => prefs[key] = value;
		public static bool HasKey (string key) => prefs.ContainsKey (key);
	}
}

namespace UnityEngine.UI {
}

namespace UnityEngine.iOS {

	public class LocalNotification {
		public DateTime fireDate;
		public string alertBody;
	}

	public static class NotificationServices {
		static List<LocalNotification> scheduled = new List<LocalNotification> ();

		public static LocalNotification[] scheduledLocalNotifications => scheduled.ToArray ();

		public static void ScheduleLocalNotification (LocalNotification notification) {
			scheduled.Add (notification);
			Console.WriteLine ("notification at " + notification.fireDate.ToString ("yyyy-MM-dd HH:mm") + ": " + notification.alertBody);
		}

		public static void CancelAllLocalNotifications () => scheduled.Clear ();
	}
}
