// The start: does the Unity engine's part, through the stand-in in stubs/, so that a person can
// play. It opens the scenes, steps about 60 frames a second in real time, prints the screen to
// standard output and presses the buttons that are typed. The game's logic is all in src/.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program {
	const int FramesPerSecond = 60;

	/// <summary>
	/// Scenes by the names that the scripts load; "GameStart" has no script in this code. A
	/// script's class name opens a scene with that script too.
	/// </summary>
	static readonly Dictionary<string, Type> scenes = new Dictionary<string, Type> {
		{ "Intro", typeof (IntroTutorial) },
		{ "GameStart", null },
		{ "Selector", typeof (SceneSelector) },
		{ "Level1", typeof (Level1) },
		{ "Level2", typeof (Level2) },
		{ "Level3", typeof (Level3) },
		{ "Level4", typeof (Level4) },
		{ "Level5", typeof (Level5) },
		{ "Ending", typeof (EndingGame) },
	};

	static readonly Type[] spinners = { typeof (RotaSimple), typeof (RotaSimpleLevel1), typeof (RotaSimpleTorus) };

	static string sceneName;
	static SceneRunner scene;

	static void Main () {
		foreach (Type type in typeof (EndingGame).Assembly.GetTypes ()) {
			if (type.IsSubclassOf (typeof (MonoBehaviour))) {
				scenes.TryAdd (type.Name, type);
			}
		}
		BlockingCollection<string> input = new BlockingCollection<string> ();
		Thread reader = new Thread (() => {
			string typed;
			while ((typed = Console.ReadLine ()) != null) {
				input.Add (typed);
			}
			input.CompleteAdding ();
		});
		reader.IsBackground = true;
		reader.Start ();

		Load ("NumbersLoading");
		string shown = null;
		Stopwatch clock = Stopwatch.StartNew ();
		for (long frame = 1; ; frame++) {
			string line;
			while (input.TryTake (out line)) {
				if (!Typed (line.Trim ())) {
					return;
				}
			}
			if (input.IsCompleted) {
				return;
			}
			scene.Step (1f / FramesPerSecond);
			if (Application.levelAsked != null) {
				Load (Application.levelAsked);
			}
			string screen = Screen ();
			if (screen != shown) {
				Console.Write (screen);
				shown = screen;
			}
			long wait = frame * 1000 / FramesPerSecond - clock.ElapsedMilliseconds;
			if (wait > 0) {
				Thread.Sleep ((int)wait);
			}
		}
	}

	static void Load (string name) {
		Type script;
		if (scenes.TryGetValue (name, out script)) {
			sceneName = name;
			scene = new SceneRunner (script);
		} else {
			Console.WriteLine ("There is no scene " + name + ".");
			Application.levelAsked = null;
		}
	}

	/// <summary>
	/// Returns false when the program is to end.
	/// </summary>
	static bool Typed (string line) {
		if (line == "quit") {
			return false;
		}
		MethodInfo button = Button (line);
		if (line.StartsWith ("load ")) {
			Load (line.Substring (5).Trim ());
		} else if (button != null) {
			button.Invoke (scene.script, null);
		} else if (line.Length > 0) {
			Console.WriteLine ("\"" + line + "\" is neither a button here nor a command (load NAME, quit).");
		}
		return true;
	}

	static MethodInfo Button (string name) {
		if (scene.script == null) {
			return null;
		}
		MethodInfo method = scene.script.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
		return method != null && method.GetParameters ().Length == 0 ? method : null;
	}

	static string Screen () {
		StringBuilder screen = new StringBuilder ();
		screen.AppendLine ().AppendLine ("== " + sceneName + " ==");
		MonoBehaviour script = scene.script;
		if (script == null) {
			return screen.AppendLine ("(no script in this code; type load NAME to go on)").ToString ();
		}
		foreach (FieldInfo field in script.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
			object value = field.GetValue (script);
			if (value is Text) {
				screen.AppendLine (field.Name + ": " + ((Text)value).text);
			} else if (value is GameObject) {
				screen.AppendLine (field.Name + ": " + (((GameObject)value).activeSelf ? "active" : "inactive"));
			} else if (value is Canvas) {
				screen.AppendLine (field.Name + ": " + (((Canvas)value).enabled ? "enabled" : "disabled"));
			}
		}
		if (Array.IndexOf (spinners, script.GetType ()) >= 0) {
			Vector3 angles = script.transform.eulerAngles;
			screen.AppendLine (string.Format ("rotation: x {0:F0}, y {1:F0}, z {2:F0}", angles.x, angles.y, angles.z));
		}
		screen.Append ("buttons:");
		foreach (MethodInfo method in script.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)) {
			screen.Append (" " + method.Name);
		}
		return screen.AppendLine ().ToString ();
	}
}
