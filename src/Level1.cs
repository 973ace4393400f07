/*
 * Runs a timed arithmetic round: each puzzle shows eight random faces, and the player must type
 * the product of the sixth face and the sum of the other seven. The Number buttons build a value
 * of up to three digits in three string slots, Delete steps back, Negative flips the sign, and
 * OkRespuesta compares the entry with the answer, scoring and drawing a new puzzle on a match.
 * Start launches three one-second coroutines that drive a 3-2-1 countdown, the level timer and a
 * playtime total kept in PlayerPrefs. Update redraws the texts, keeps the high score and loads
 * Ending when time runs out.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Level1 : MonoBehaviour {
	
	/// <summary>
	/// Set to 1 by Negative. OkRespuesta negates the parsed entry only while this is 1, and clears
	/// it whenever the current value is not negative.
	/// </summary>
	private int NumeroNegativo;
	
	private int NumeroTap;
	private int NumeroRespuesta;
	/// <summary>
	/// Count of digits entered, from 0 to 3. It picks which slot the next digit fills and how many
	/// slots are parsed; once it reaches 3, further digits keep overwriting the third slot.
	/// </summary>
	private int AdCero;
	private int TiempoLevel1;
	private int TiempoAtras;
	public static int ScoreLevel1;
	
	/// <summary>
	/// Digit slots in reading order Hueco3, Hueco2, Hueco1. The first digit typed goes to Hueco3,
	/// so the entry is always parsed as Hueco3+Hueco2+Hueco1, cut to AdCero slots.
	/// </summary>
	private string Hueco1;
	private string Hueco2;
	private string Hueco3;
	private string Uno;
	private string Dos;
	private string Tres;
	private string Cuatro;
	private string Cinco;
	private string Seis;
	private string Siete;
	private string Ocho;
	private string Nueve;
	private string Cero;
	
	private int CaraOne;
	private int CaraTwo;
	private int CaraThree;
	private int CaraFour;
	private int CaraFive;
	private int CaraSix;
	private int CaraSeven;
	private int CaraEight;
	
	private int highScore1;
	
	
	/// <summary>
	/// Random.Range with int bounds excludes the upper bound, so Range(0,9) picks indices 0 to 8
	/// and yields 1 to 9; the trailing 0 is never drawn.
	/// </summary>
	private int[] NumeroCaraPoly1 = {1,2,3,4,5,6,7,8,9,0};
	private int[] NumeroCaraPoly2 = {1,2,3,4,5,6,7,8,9,0};
	private int[] NumeroCaraPoly3 = {1,2,3,4,5,6,7,8,9,0};
	private int[] NumeroCaraPoly4 = {1,2,3,4,5,6,7,8,9,0};
	private int[] NumeroCaraPoly5 = {1,2,3,4,5,6,7,8,9,0};
	private int[] NumeroCaraPoly6 = {1,2,3,4,5,6,7,8,9,0};
	private int[] NumeroCaraPoly7 = {1,2,3,4,5,6,7,8,9,0};
	private int[] NumeroCaraPoly8 = {1,2,3,4,5,6,7,8,9,0};
	
	
	public Text NumeroMostrar;
	public Text NumeroScore;
	public Text NumeroCara1;
	public Text NumeroCara2;
	public Text NumeroCara3;
	public Text NumeroCara4;
	public Text NumeroCara5;
	public Text NumeroCara6;
	public Text NumeroCara7;
	public Text NumeroCara8;
	public Text TimeLevel1Text;
	public Text HighScore1;
	public Text CountAtras321;
	
	public Canvas Count321;
	public Canvas EnabledCanvas;
	
	/// <summary>
	/// The buttons index this array up to 10, so it needs at least eleven clips. The mapping is not
	/// by digit: Number1 plays clip 0 and Number0 plays clip 1.
	/// </summary>
	public AudioClip[] KeyBoard1;
	private AudioSource HyperMegaSound;
	
	
	public void ExitToSelector () {
		Application.LoadLevel ("Selector");
	}
	
	
	/// <summary>
	/// Only flips the sign of the current value and sets a flag. OkRespuesta re-reads the digits
	/// and negates them once while the flag is set and the value shown is negative, then clears it.
	/// </summary>
	public void Negative () {
		NumeroNegativo = 1;
		NumeroTap = NumeroTap*-1;
		print ("El numero tap es "+NumeroTap);
		print ("El numero de respuesta es "+NumeroRespuesta);
	}
	
	
	/// <summary>
	/// Worked trace of the logic shared by every digit button: pressing 4, 2, 7 fills the slots
	/// with "4", "2", "7" and sets NumeroTap to 4, then 42, then 427. A fourth press of 5 keeps
	/// AdCero at 3 and replaces the last slot, giving 425. The text set here is replaced by Update
	/// with NumeroTap on the next frame.
	/// </summary>
	public void Number1 () {
		HyperMegaSound.PlayOneShot (KeyBoard1[0]);
		Uno = "1";
		AdCero++;
		if (AdCero >= 3) {
			AdCero = 3;
		}
		if (AdCero == 3) {
			Hueco1 = Uno;
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2+Hueco1);
		}
		if (AdCero == 2) {
			Hueco2 = Uno;
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2);
		}
		if (AdCero == 1) {
			Hueco3 = Uno;
			NumeroTap = System.Convert.ToInt32(Hueco3);
		}
		NumeroMostrar.text = string.Empty+Hueco3+Hueco2+Hueco1;
	}
	
	public void Number2 () {
		HyperMegaSound.PlayOneShot (KeyBoard1[2]);
		Dos = "2";
		AdCero++;
		
		if (AdCero >= 3) {
			AdCero = 3;
		}
		if (AdCero == 3) {
			Hueco1 = Dos;
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2+Hueco1);
		}
		if (AdCero == 2) {
			Hueco2 = Dos;
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2);
		}
		if (AdCero == 1) {
			Hueco3 = Dos;
			NumeroTap = System.Convert.ToInt32(Hueco3);
		}
		NumeroMostrar.text = string.Empty+Hueco3+Hueco2+Hueco1;
	}
	
	public void Number3 () {
		HyperMegaSound.PlayOneShot (KeyBoard1[3]);
		Tres = "3";
		AdCero++;
		if (AdCero >= 3) {
			AdCero = 3;
		}
		if (AdCero == 3) {
			Hueco1 = Tres;
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2+Hueco1);
		}
		if (AdCero == 2) {
			Hueco2 = Tres;
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2);
		}
		if (AdCero == 1) {
			Hueco3 = Tres;
			NumeroTap = System.Convert.ToInt32(Hueco3);
		}
		NumeroMostrar.text = string.Empty+Hueco3+Hueco2+Hueco1;
	}
	
	public void Number4 () {
		HyperMegaSound.PlayOneShot (KeyBoard1[4]);
		Cuatro = "4";
		AdCero++;
		if (AdCero >= 3) {
			AdCero = 3;
		}
		if (AdCero == 3) {
			Hueco1 = Cuatro;
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2+Hueco1);
		}
		if (AdCero == 2) {
			Hueco2 = Cuatro;
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2);
		}
		if (AdCero == 1) {
			Hueco3 = Cuatro;
			NumeroTap = System.Convert.ToInt32(Hueco3);
		}
		NumeroMostrar.text = string.Empty+Hueco3+Hueco2+Hueco1;
	}
	
	public void Number5 () {
		HyperMegaSound.PlayOneShot (KeyBoard1[5]);
		Cinco = "5";
		AdCero++;
		if (AdCero >= 3) {
			AdCero = 3;
		}
		if (AdCero == 3) {
			Hueco1 = Cinco;
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2+Hueco1);
		}
		if (AdCero == 2) {
			Hueco2 = Cinco;
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2);
		}
		if (AdCero == 1) {
			Hueco3 = Cinco;
			NumeroTap = System.Convert.ToInt32(Hueco3);
		}
		NumeroMostrar.text = string.Empty+Hueco3+Hueco2+Hueco1;
	}
	
	public void Number6 () {
		HyperMegaSound.PlayOneShot (KeyBoard1[6]);
		Seis = "6";
		AdCero++;
		if (AdCero >= 3) {
			AdCero = 3;
		}
		if (AdCero == 3) {
			Hueco1 = Seis;
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2+Hueco1);
		}
		if (AdCero == 2) {
			Hueco2 = Seis;
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2);
		}
		if (AdCero == 1) {
			Hueco3 = Seis;
			NumeroTap = System.Convert.ToInt32(Hueco3);
		}
		NumeroMostrar.text = string.Empty+Hueco3+Hueco2+Hueco1;
	}
	
	public void Number7 () {
		HyperMegaSound.PlayOneShot (KeyBoard1[7]);
		Siete = "7";
		AdCero++;
		if (AdCero >= 3) {
			AdCero = 3;
		}
		if (AdCero == 3) {
			Hueco1 = Siete;
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2+Hueco1);
		}
		if (AdCero == 2) {
			Hueco2 = Siete;
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2);
		}
		if (AdCero == 1) {
			Hueco3 = Siete;
			NumeroTap = System.Convert.ToInt32(Hueco3);
		}
		NumeroMostrar.text = string.Empty+Hueco3+Hueco2+Hueco1;
	}
	
	public void Number8 () {
		HyperMegaSound.PlayOneShot (KeyBoard1[8]);
		Ocho = "8";
		AdCero++;
		if (AdCero >= 3) {
			AdCero = 3;
		}
		if (AdCero == 3) {
			Hueco1 = Ocho;
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2+Hueco1);
		}
		if (AdCero == 2) {
			Hueco2 = Ocho;
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2);
		}
		if (AdCero == 1) {
			Hueco3 = Ocho;
			NumeroTap = System.Convert.ToInt32(Hueco3);
		}
		NumeroMostrar.text = string.Empty+Hueco3+Hueco2+Hueco1;
	}

	public void Number9 () {
		HyperMegaSound.PlayOneShot (KeyBoard1[9]);
		Nueve = "9";
		AdCero++;
		if (AdCero >= 3) {
			AdCero = 3;
		}
		if (AdCero == 3) {
			Hueco1 = Nueve;
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2+Hueco1);
		}
		if (AdCero == 2) {
			Hueco2 = Nueve;
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2);
		}
		if (AdCero == 1) {
			Hueco3 = Nueve;
			NumeroTap = System.Convert.ToInt32(Hueco3);
		}
		NumeroMostrar.text = string.Empty+Hueco3+Hueco2+Hueco1;
	}
	
	public void Number0 () {
		HyperMegaSound.PlayOneShot (KeyBoard1[1]);
		Cero = "0";
		AdCero++;
		if (AdCero >= 3) {
			AdCero = 3;
		}
		if (AdCero == 3) {
			Hueco1 = Cero;
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2+Hueco1);
		}
		if (AdCero == 2) {
			Hueco2 = Cero;
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2);
		}
		if (AdCero == 1) {
			Hueco3 = Cero;
			NumeroTap = System.Convert.ToInt32(Hueco3);
		}
	}
	
	/// <summary>
	/// Rebuilds NumeroTap from the slots instead of trusting the running value, and applies a
	/// pending Negative once: slots "1", "2" with the flag set give -12. Only an exact match
	/// scores; a wrong answer leaves the entry as typed.
	/// </summary>
	public void OkRespuesta () {
		HyperMegaSound.PlayOneShot (KeyBoard1[10]);
		if (NumeroTap >= 0) {
			NumeroNegativo = 0;
		}
		if (AdCero == 1 && NumeroNegativo == 0) {
			NumeroTap = System.Convert.ToInt32(Hueco3);
		}
		if (AdCero == 2 && NumeroNegativo == 0) {
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2);
		}
		if (AdCero == 3 && NumeroNegativo == 0) {
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2+Hueco1);
		}
		
		if (AdCero == 1 && NumeroNegativo == 1) {
			NumeroTap = System.Convert.ToInt32(Hueco3)*-1;
			NumeroNegativo = 0;
		}
		if (AdCero == 2 && NumeroNegativo == 1) {
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2)*-1;
			NumeroNegativo = 0;
		}
		if (AdCero == 3 && NumeroNegativo == 1) {
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2+Hueco1)*-1;
			NumeroNegativo = 0;
		}
		print (NumeroTap);
		
		// On a match the new puzzle is drawn before the entry is cleared, and AdCero returns to 0
		// so the next digit starts again in Hueco3.
		if (NumeroTap == NumeroRespuesta) {
			ScoreLevel1++;
			NumeroScore.text =string.Empty+ScoreLevel1;
			Generator ();
			NumeroTap = 0;
			AdCero =0;
			Hueco1 = Cero;
			Hueco2 = Cero;
			Hueco3 = Cero;
		}
	}
	
	/// <summary>
	/// Only lowers the digit count and re-parses the remaining slots; the removed digit stays in
	/// its slot until a later press overwrites it. Re-parsing also drops any sign set by Negative.
	/// </summary>
	public void Delete () {
		AdCero--;
		if (AdCero <= 0) {
			AdCero = 0;
		}
		if (AdCero == 2) {
			NumeroTap = System.Convert.ToInt32(Hueco3+Hueco2);
		}
		if (AdCero == 1) {
			NumeroTap = System.Convert.ToInt32(Hueco3);
		}
		if (AdCero == 0) {
			NumeroTap = 0;
		}
		NumeroMostrar.text = string.Empty+Hueco3+Hueco2+Hueco1;
	}
	
	/// <summary>
	/// The AudioSource must be fetched here before any button plays a sound, and TimePlayed is
	/// loaded from PlayerPrefs before the TiempoJugado coroutine starts adding to it.
	/// </summary>
	void Start (){
		HyperMegaSound = GetComponent<AudioSource>();
		ScoreLevel1 = 0;
		TiempoAtras = 3;
		Count321.enabled = true;
		EnabledCanvas.enabled = false;
		PlayerPrefs.SetInt ("TheLevelGoingStart", 1);
		EndingGame.TimePlayed = PlayerPrefs.GetInt ("TiempoJugado");
		highScore1 = PlayerPrefs.GetInt ("HighScoreLevel1");
		// Records which level the player came from; no script here reads it.
		PlayerPrefs.SetInt ("LevelCome", 4);
		
		
		// Coroutines are started by name, so these strings must match the method names exactly.
		StartCoroutine ("TiempoJugado");
		StartCoroutine ("CuentaAtras321");
		StartCoroutine ("CuentaAtras");
		
		Generator ();
		// This timer starts at the same moment as the 3-second countdown, which leaves about 90
		// seconds of play once the game canvas appears.
		TiempoLevel1 = 93;
		NumeroScore.text = "0";
		print (EndingGame.TimePlayed);
		
	}
	
	void Update () {
		// NumeroMostrar always shows the integer form of NumeroTap, so leading zeros typed by the
		// player are not displayed.
		NumeroMostrar.text = string.Empty+NumeroTap;
		TimeLevel1Text.text = string.Empty+TiempoLevel1;
		CountAtras321.text = string.Empty+TiempoAtras;
		
		// highScore1 is read only in Start, so once the score reaches it, every frame writes the
		// current score as the stored best; a tie also writes.
		PlayerPrefs.SetInt ("SavedScore", ScoreLevel1);
		if (ScoreLevel1 >= highScore1) {
			HighScore1.text = string.Empty+ScoreLevel1;
			PlayerPrefs.SetInt ("HighScoreLevel1", ScoreLevel1);
		}
		else {
			HighScore1.text = string.Empty+highScore1;
		}
		// The clamp keeps the shown time from going below 0 before the scene switches to Ending.
		if (TiempoLevel1 <= 0) {
			TiempoLevel1 = 0;
			Application.LoadLevel ("Ending");
		}
		
		
		// When the 3-2-1 count reaches 0, the countdown canvas is swapped for the game canvas.
		// CuentaAtras321 keeps running, so the clamp holds the value at 0.
		if (TiempoAtras <=0) {
			TiempoAtras = 0;
			Count321.enabled = false;
			EnabledCanvas.enabled = true;
		}
	}
	
	/// <summary>
	/// Face six is the multiplier: it is drawn from indices 0 to 2, so it is 1, 2 or 3, and it is
	/// shown with an x. Example: the other faces 4, 2, 7, 1, 9, 5, 3 sum to 31, and with face six
	/// at 2 the answer is 62. The answer always lies between 7 and 189, so it fits the three-digit
	/// entry and is never negative.
	/// </summary>
	void Generator () {
		CaraOne = NumeroCaraPoly1[Random.Range (0,9)];
		CaraTwo = NumeroCaraPoly2[Random.Range (0,9)];
		CaraThree = NumeroCaraPoly3[Random.Range (0,9)];
		CaraFour = NumeroCaraPoly4[Random.Range (0,9)];
		CaraFive = NumeroCaraPoly5[Random.Range (0,9)];
		CaraSix = NumeroCaraPoly6[Random.Range (0,3)];
		CaraSeven = NumeroCaraPoly7[Random.Range (0,9)];
		CaraEight = NumeroCaraPoly8[Random.Range (0,9)];
		
		NumeroCara1.text = string.Empty+CaraOne;
		NumeroCara2.text = string.Empty+CaraTwo;
		NumeroCara3.text = string.Empty+CaraThree;
		NumeroCara4.text = string.Empty+CaraFour;
		NumeroCara5.text = string.Empty+CaraFive;
		NumeroCara6.text = "x"+CaraSix;
		NumeroCara7.text = string.Empty+CaraSeven;
		NumeroCara8.text = string.Empty+CaraEight;
		NumeroRespuesta = (CaraOne+CaraTwo+CaraThree+CaraFour+CaraFive+CaraSeven+CaraEight)*CaraSix;
		print ("Cara1 vale "+CaraOne);
		print ("Cara2 vale "+CaraTwo);
		print ("Cara3 vale "+CaraThree);
		print ("Cara4 vale "+CaraFour);
		print ("Cara5 vale "+CaraFive);
		print ("Cara6 vale "+CaraSix);
		print ("Cara7 vale "+CaraSeven);
		print ("Cara8 vale "+CaraEight);
		print (NumeroRespuesta);
	}
	
	/// <summary>
	/// Ticks the level timer once a second for as long as this object lives; Update, not this
	/// coroutine, reacts when it reaches 0.
	/// </summary>
	IEnumerator CuentaAtras () {
		while (true) {
			yield return new WaitForSeconds (1.0f);
			TiempoLevel1 --;
		}
	}
	
	IEnumerator CuentaAtras321 () {
		while (true) {
			yield return new WaitForSeconds (1.0f);
			TiempoAtras --;
		}
	}
	
	/// <summary>
	/// Adds one second to the shared EndingGame.TimePlayed and saves it at once, so the total
	/// carries over between levels and sessions.
	/// </summary>
	IEnumerator TiempoJugado () {
		while (true) {
			yield return new WaitForSeconds (1.0f);
			EndingGame.TimePlayed ++;
			PlayerPrefs.SetInt ("TiempoJugado", EndingGame.TimePlayed);
		}
	}
}
