// Stand-in for the Unity engine, which no registry serves and which is not rebuilt. It holds only
// what the game's scripts call, written from those calls, and runs nothing of its own but what
// SceneRunner (SceneRunner.cs) does for the engine: no rendering, no sound, no animation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {

	public class MonoBehaviour {
		public GameObject gameObject { get; internal set; }
		readonly List<KeyValuePair<IEnumerator, float>> coroutines = new List<KeyValuePair<IEnumerator, float>> ();

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		public static void print (object message) {
			Debug.Log (message);
		}

		/// <summary>
		/// Finds the coroutine by its name, private or not, and runs it at once up to its first yield.
		/// </summary>
		public void StartCoroutine (string methodName) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			Run ((IEnumerator)method.Invoke (this, null));
		}

		void Run (IEnumerator routine) {
			if (routine.MoveNext ()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				coroutines.Add (new KeyValuePair<IEnumerator, float> (routine, Time.time + (wait == null ? 0f : wait.seconds)));
			}
		}

		/// <summary>
		/// Called after Update: resumes each coroutine whose wait has run out.
		/// </summary>
		internal void ResumeCoroutines () {
			foreach (KeyValuePair<IEnumerator, float> waiting in coroutines.ToArray ()) {
				if (waiting.Value <= Time.time) {
					coroutines.Remove (waiting);
					Run (waiting.Key);
				}
			}
		}
	}

	public class GameObject {
		public readonly Transform transform = new Transform ();
		readonly List<object> components = new List<object> ();

		public bool activeSelf { get; private set; } = true;

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public object AddComponent (Type componentType) {
			object component = Activator.CreateInstance (componentType);
			MonoBehaviour script = component as MonoBehaviour;
			if (script != null) {
				script.gameObject = this;
			}
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			foreach (object component in components) {
				if (component is T) {
					return (T)component;
				}
			}
			return default (T);
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class Transform {
		public Vector3 eulerAngles;

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			eulerAngles = new Vector3 (eulerAngles.x + xAngle, eulerAngles.y + yAngle, eulerAngles.z + zAngle);
		}
	}

	public class Canvas {
		public bool enabled = true;
	}

	public class AudioClip {
	}

	/// <summary>
	/// No sound is played.
	/// </summary>
	public class AudioSource {
		public void PlayOneShot (AudioClip clip) {
		}
	}

	/// <summary>
	/// No animation is played.
	/// </summary>
	public class Animator {
		public void SetTrigger (string name) {
		}
	}

	/// <summary>
	/// Kept in a file beside the program, so that the values outlast a restart. A key never set
	/// reads 0.
	/// </summary>
	public static class PlayerPrefs {
		public static readonly string path = Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, int> ();
					if (File.Exists (path)) {
						foreach (string line in File.ReadAllLines (path)) {
							int equals = line.LastIndexOf ('=');
							values[line.Substring (0, equals)] = int.Parse (line.Substring (equals + 1));
						}
					}
				}
				return values;
			}
		}

		public static int GetInt (string key) {
			int value;
			Values.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value) {
			int old;
			if (Values.TryGetValue (key, out old) && old == value) {
				return;
			}
			values[key] = value;
			Save ();
		}

		public static void DeleteAll () {
			Values.Clear ();
			Save ();
		}

		static void Save () {
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, int> pair in values) {
				lines.Add (pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines (path, lines);
		}
	}

	public static class Application {
		public static int targetFrameRate = -1;

		/// <summary>
		/// The scene last asked for. Whoever steps the frames opens it after the frame.
		/// </summary>
		public static string levelAsked;

		public static void LoadLevel (string name) {
			levelAsked = name;
		}
	}

	public static class Random {
		static readonly System.Random generator = new System.Random ();

		/// <summary>
		/// The upper bound is excluded.
		/// </summary>
		public static int Range (int min, int max) {
			return generator.Next (min, max);
		}
	}

	public static class Time {
		public static float deltaTime;
		public static float time;
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// The log goes to standard error; standard output is the screen.
	/// </summary>
	public static class Debug {
		public static void Log (object message) {
			Console.Error.WriteLine (message);
		}
	}

	public static class Social {
		public static readonly SocialPlatforms.LocalUser localUser = new SocialPlatforms.LocalUser ();
	}
}

namespace UnityEngine.SocialPlatforms {

	/// <summary>
	/// Stand-in for the sign-in service, which is not rebuilt: every sign-in is refused.
	/// </summary>
	public class LocalUser {
		public void Authenticate (Action<bool> callback) {
			callback (false);
		}
	}
}

namespace UnityEngine.UI {

	public class Text {
		public string text = string.Empty;
	}
}
