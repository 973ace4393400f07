using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// PlayerPrefs and the scripts' statics are shared, so no two tests run at once.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// A scene opened through the stand-in and stepped with a fixed deltaTime; its buttons are pressed
/// by name, as the engine's buttons call them.
/// </summary>
public class TestScene {
	public const float Frame = 0.125f;
	readonly SceneRunner runner;
	public readonly MonoBehaviour script;

	public TestScene (Type scriptType) {
		runner = new SceneRunner (scriptType);
		script = runner.script;
	}

	public static string Asked {
		get { return Application.levelAsked; }
	}

	public void Seconds (float seconds) {
		for (int frame = 0; frame < Math.Round (seconds / Frame); frame++) {
			runner.Step (Frame);
		}
	}

	public void Press (params string[] buttons) {
		foreach (string button in buttons) {
			script.GetType ().GetMethod (button).Invoke (script, null);
		}
	}

	/// <summary>
	/// Types a number on the keypad, digit by digit.
	/// </summary>
	public void Type (int number) {
		foreach (char digit in number.ToString ()) {
			Press ("Number" + digit);
		}
	}

	public T Field<T> (string name) {
		return (T)script.GetType ().GetField (name).GetValue (script);
	}

	public Text Text (string name) {
		return Field<Text> (name);
	}

	public bool Active (string name) {
		return Field<GameObject> (name).activeSelf;
	}
}

/// <summary>
/// Each test starts from empty PlayerPrefs.
/// </summary>
public abstract class SceneTests {
	protected SceneTests () {
		PlayerPrefs.DeleteAll ();
	}
}
