using UnityEngine;

/// <summary>
/// Script of the Ending scene, which the levels open when their time runs out. TimePlayed is the
/// total seconds played, loaded and saved as "TiempoJugado" by the levels and the selector.
/// </summary>
public class EndingGame : MonoBehaviour {
	public static int TimePlayed;

	// The round's score, saved by the level as "SavedScore", becomes coins in the bank that
	// unlocks levels in the selector.
	void Start () {
		PlayerPrefs.SetInt ("NationalBank", PlayerPrefs.GetInt ("NationalBank") + PlayerPrefs.GetInt ("SavedScore"));
	}
}
