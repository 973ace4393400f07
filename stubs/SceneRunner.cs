// Part of the stand-in for the Unity engine: the engine's running part, done plainly. A scene is
// one GameObject that carries an AudioSource and the scene's script; scenes themselves are not
// written, so each public field of an engine type gets a blank placeholder.
using System;
using System.Reflection;

namespace UnityEngine.SceneManagement {

	public class SceneRunner {
		public readonly GameObject gameObject = new GameObject ();
		public readonly MonoBehaviour script;
		readonly MethodInfo update;

		/// <summary>
		/// Opens a scene with this script, or an empty one for null, and calls Start once.
		/// </summary>
		public SceneRunner (Type scriptType) {
			Application.levelAsked = null;
			gameObject.AddComponent (typeof (AudioSource));
			if (scriptType == null) {
				return;
			}
			script = (MonoBehaviour)gameObject.AddComponent (scriptType);
			foreach (FieldInfo field in scriptType.GetFields (BindingFlags.Instance | BindingFlags.Public)) {
				if (field.FieldType == typeof (AudioClip[])) {
					// The keypads play clips 0 to 10.
					AudioClip[] clips = new AudioClip[11];
					for (int i = 0; i < clips.Length; i++) {
						clips[i] = new AudioClip ();
					}
					field.SetValue (script, clips);
				} else if (field.FieldType.Assembly == typeof (GameObject).Assembly && !field.FieldType.IsValueType) {
					field.SetValue (script, Activator.CreateInstance (field.FieldType));
				}
			}
			update = Method ("Update");
			MethodInfo start = Method ("Start");
			if (start != null) {
				start.Invoke (script, null);
			}
		}

		MethodInfo Method (string name) {
			return script.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		/// <summary>
		/// One frame: Update, then the coroutines whose wait has run out.
		/// </summary>
		public void Step (float deltaTime) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			if (script == null) {
				return;
			}
			if (update != null) {
				update.Invoke (script, null);
			}
			script.ResumeCoroutines ();
		}
	}
}
