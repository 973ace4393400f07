/*
 * Builds the level-select screen from saved PlayerPrefs and loads the chosen level. Start turns
 * the saved bank total into persistent unlock flags, copies those flags into the static
 * UnlockLevel fields, and shows or hides each Scene object to match, with Scene1 always shown.
 * Each LevelN method hides Music before loading its scene by name.
 */
using UnityEngine;
using UnityEngine.UI;
public class SceneSelector : MonoBehaviour {
	private int CheckNum;
	private int NumeroAtras;
	public GameObject Scene1;
	public GameObject Scene2;
	public GameObject Scene3;
	public GameObject Scene4;
	public GameObject Scene5;
	private int BankLevel2;
	private int BankLevel4;
	private int BankLevel5;
	public static int UnlockLevel2;
	public static int UnlockLevel3;
	public static int UnlockLevel4;
	public static int UnlockLevel5;
	private int RetryValue;
	public GameObject Music;
	public void BackToMain(){
		Application.LoadLevel ("GameStart");
	
	}
	public void Level1(){
		CheckNum = 1;
		Music.SetActive (false);
		Application.LoadLevel ("Level1");
	}
	public void Level2(){
		CheckNum = 2;
		Music.SetActive (false);
		Application.LoadLevel ("Level2");
	}
	public void Level3(){
		CheckNum = 3;
		Music.SetActive (false);
		Application.LoadLevel ("Level3");
	}
	public void Level4(){
		CheckNum = 4;
		Music.SetActive (false);
		Application.LoadLevel ("Level4");
	}
	public void Level5(){
		CheckNum = 5;
		Music.SetActive (false);
		Application.LoadLevel ("Level5");
	}
	// Use this for initialization
	void Start () {
		RetryValue = PlayerPrefs.GetInt ("TheRetryCanvas");
		if (RetryValue == 1) {
			CheckNum= PlayerPrefs.GetInt("TheLevelGoingStart");
			// Resetting the flag to 0 means later Start calls skip this branch until the flag is
			// set to 1 again.
			PlayerPrefs.SetInt ("TheRetryCanvas", 0);
		
		}
		BankLevel2 = PlayerPrefs.GetInt ("NationalBank");
		print ("esto esta bien" + BankLevel2);
		// Thresholds climb. A bank of 65 passes 30 and 60, so Level2Unlock and Level4Unlock become
		// 1 but Level5Unlock does not. This code only sets these flags and never clears them, so
		// an unlock stays if the bank later drops.
		if (BankLevel2 >= 30) {
			PlayerPrefs.SetInt ("Level2Unlock", 1);
		}
		BankLevel4 = PlayerPrefs.GetInt ("NationalBank");
		if (BankLevel4 >= 60) {
			PlayerPrefs.SetInt ("Level4Unlock", 1);
		
		}
		BankLevel5 = PlayerPrefs.GetInt ("NationalBank");
		if (BankLevel5 >= 100) {
			PlayerPrefs.SetInt ("Level5Unlock", 1);
		
		}
		print (UnlockLevel3);
		EndingGame.TimePlayed = PlayerPrefs.GetInt ("TiempoJugado");
		print(EndingGame.TimePlayed);
		// These reads come after the bank checks, so unlocks written earlier in this same Start
		// are already included.
		UnlockLevel2 = PlayerPrefs.GetInt ("Level2Unlock");
		UnlockLevel3 = PlayerPrefs.GetInt ("Level3Unlock");
		UnlockLevel4 = PlayerPrefs.GetInt ("Level4Unlock");
		UnlockLevel5 = PlayerPrefs.GetInt ("Level5Unlock");
		Scene1.SetActive (true);
		if (UnlockLevel2 == 1) {
			print ("esto esta bien");
			Scene2.SetActive (true);
		} else {
			Scene2.SetActive (false);
		}
		if (UnlockLevel3 == 1) {
			Scene3.SetActive (true);
		} else {
			Scene3.SetActive (false);
		}
		if (UnlockLevel4 == 1) {
			Scene4.SetActive (true);
		} else {
			Scene4.SetActive (false);
		}
		if (UnlockLevel5 == 1) {
			Scene5.SetActive (true);
		} else {
			Scene5.SetActive (false);
		}
		// This runs after Scene3 was toggled, so a newly earned Level3 unlock shows Scene3 only on
		// a later Start, when the flag is read again.
		if (EndingGame.TimePlayed >= 50) {
			UnlockLevel3 = 1;
			PlayerPrefs.SetInt ("Level3Unlock", 1);
			}
		Music.SetActive (true);
		CheckNum = 0;
		NumeroAtras = 3;
	}
}
