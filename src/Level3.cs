/*
 * Runs a timed arithmetic round. Generator shows five random numbers and stores the square of
 * their sum as the answer. The player builds a signed answer of up to three digits with the digit
 * keys, Negative and Delete, then submits it with OkRespuesta. The digit keys and Delete share the
 * count AdCero and three string slots, and they reparse NumeroTap from them, while Update redraws
 * it each frame with the timers and high score. Start must run first: it fetches the AudioSource
 * the keys play through, resets the score and starts the coroutines for a three-second pre-count
 * and the level clock.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level3 : MonoBehaviour {
	/// <summary>
	/// Sign flag, 0 or 1: set by Negative and cleared by OkRespuesta.
	/// </summary>
	private int NumeroNegativo = 0;
	private int NumeroTap = 0;
	/// <summary>
	/// Expected answer set by Generator; being a square, it is never negative.
	/// </summary>
	private int NumeroRespuesta = 0;
	/// <summary>
	/// Count of digits entered, kept from 0 to 3; it chooses which slots make up the value.
	/// </summary>
	private int AdCero = 0;
	public Text NumeroMostrar;
	public Text NumeroScore;
	public Text NumeroCara1;
	public Text NumeroCara2;
	public Text NumeroCara3;
	public Text NumeroCara4;
	public Text NumeroCara5;
	/// <summary>
	/// Generator reads only indices 0 to 3 of these arrays, so the numbers shown run from 1 to 4.
	/// </summary>
	private int[] NumeroCaraPoly1 = new int[] {1,2,3,4,5,6,7,8,9,0};
	private int[] NumeroCaraPoly2 = new int[] {1,2,3,4,5,6,7,8,9,0};
	private int[] NumeroCaraPoly3 = new int[] {1,2,3,4,5,6,7,8,9,0};
	private int[] NumeroCaraPoly4 = new int[] {1,2,3,4,5,6,7,8,9,0};
	private int[] NumeroCaraPoly5 = new int[] {1,2,3,4,5,6,7,8,9,0};
	/// <summary>
	/// Level clock in seconds, counted down by CuentaAtras.
	/// </summary>
	private int TiempoLevel3 = 0;
	public Text TimeLevel1Text;
	/// <summary>
	/// Pre-count seconds, counted down by CuentaAtras321.
	/// </summary>
	private int TiempoAtras = 0;
	public Text HighScore1;
	/// <summary>
	/// Reset to 0 in Start and written to SavedScore every frame by Update.
	/// </summary>
	public static int ScoreLevel3 = 0;
	public Text CountAtras321;
	public Canvas Count321;
	public Canvas EnabledCanvas;
	/// <summary>
	/// Needs at least 11 clips: indices 0 to 9 for the digit keys and 10 for OkRespuesta.
	/// </summary>
	public AudioClip[] KeyBoard3;
	private AudioSource TetraMegaSound;
	/// <summary>
	/// Digit slots: Hueco3 holds the first digit, Hueco2 the second and Hueco1 the third, joined
	/// most significant first.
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
	/// <summary>
	/// Stored best, read once in Start; Update compares the live score against it.
	/// </summary>
	private int highScore3;

	public void ExitToSelector(){
		Application.LoadLevel ("Selector");
}

	/// <summary>
	/// This flips the sign of the current value and raises a flag. OkRespuesta rebuilds the value
	/// from the digit slots and applies the sign from that flag while NumeroTap is negative.
	/// </summary>
	public void Negative(){
	NumeroNegativo = 1;
		// Pressing twice restores the sign; OkRespuesta then sees a non-negative value and drops
		// the flag.
		NumeroTap = NumeroTap * -1;
		print ("El numero tap es " + NumeroTap);
		print ("El numero de respuesta es " + NumeroRespuesta);
	}

	/// <summary>
	/// Each digit key plays its clip, bumps AdCero, writes its digit into the slot for that
	/// position and reparses. Once AdCero is 3 it stays 3, so a fourth press overwrites the last
	/// digit: 2, 2, 5 then 7 gives "227". Keys 2 to 9 and 0 repeat this with their own digit and
	/// clip.
	/// </summary>
	public void Number1(){
		TetraMegaSound.PlayOneShot(KeyBoard3[0]);
		Uno = "1";
		AdCero++;

		if(AdCero >= 3){
			AdCero = 3;}

		if(AdCero == 3){
			Hueco1 = Uno;
			NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);}
		if (AdCero == 2){
			Hueco2 = Uno;
			// Leading zeros parse away: "0" + "5" gives 5.
			NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2);}
		if (AdCero == 1){
			Hueco3 = Uno;
			NumeroTap = System.Convert.ToInt32 (Hueco3);}

		// Update replaces this text with NumeroTap on the next frame.
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}


	public void Number2(){
		TetraMegaSound.PlayOneShot(KeyBoard3[1]);
		Dos = "2";
		AdCero++;
		
		if(AdCero >= 3){
			AdCero = 3;}
		
		if(AdCero == 3){
			Hueco1 = Dos;
			NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);}
		if (AdCero == 2){
			Hueco2 = Dos;
			NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2);}
		if (AdCero == 1){
			Hueco3 = Dos;
			NumeroTap = System.Convert.ToInt32 (Hueco3);}
		
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}

	public void Number3(){
		TetraMegaSound.PlayOneShot(KeyBoard3[2]);
		Tres = "3";
		AdCero++;
		
		if(AdCero >= 3){
			AdCero = 3;}
		
		if(AdCero == 3){
			Hueco1 = Tres;
			NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);}
		if (AdCero == 2){
			Hueco2 = Tres;
			NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2);}
		if (AdCero == 1){
			Hueco3 = Tres;
			NumeroTap = System.Convert.ToInt32 (Hueco3);}
		
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}

	public void Number4(){
		TetraMegaSound.PlayOneShot(KeyBoard3[3]);
		Cuatro = "4";
		AdCero++;
		
		if(AdCero >= 3){
			AdCero = 3;}
		
		if(AdCero == 3){
			Hueco1 = Cuatro;
			NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);}
		if (AdCero == 2){
			Hueco2 = Cuatro;
			NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2);}
		if (AdCero == 1){
			Hueco3 = Cuatro;
			NumeroTap = System.Convert.ToInt32 (Hueco3);}
		
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}

	public void Number5(){
		TetraMegaSound.PlayOneShot(KeyBoard3[4]);
		Cinco = "5";
		AdCero++;
		
		if(AdCero >= 3){
			AdCero = 3;}
		
		if(AdCero == 3){
			Hueco1 = Cinco;
			NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);}
		if (AdCero == 2){
			Hueco2 = Cinco;
			NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2);}
		if (AdCero == 1){
			Hueco3 = Cinco;
			NumeroTap = System.Convert.ToInt32 (Hueco3);}
		
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}

	public void Number6(){
		TetraMegaSound.PlayOneShot(KeyBoard3[5]);
		Seis = "6";
		AdCero++;
		
		if(AdCero >= 3){
			AdCero = 3;}
		
		if(AdCero == 3){
			Hueco1 = Seis;
			NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);}
		if (AdCero == 2){
			Hueco2 = Seis;
			NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2);}
		if (AdCero == 1){
			Hueco3 = Seis;
			NumeroTap = System.Convert.ToInt32 (Hueco3);}
		
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}

	public void Number7(){
		TetraMegaSound.PlayOneShot(KeyBoard3[6]);
		Siete = "7";
		AdCero++;
		
		if(AdCero >= 3){
			AdCero = 3;}
		
		if(AdCero == 3){
			Hueco1 = Siete;
			NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);}
		if (AdCero == 2){
			Hueco2 = Siete;
			NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2);}
		if (AdCero == 1){
			Hueco3 = Siete;
			NumeroTap = System.Convert.ToInt32 (Hueco3);}
		
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}

	public void Number8(){
		TetraMegaSound.PlayOneShot(KeyBoard3[7]);
		Ocho = "8";
		AdCero++;
		
		if(AdCero >= 3){
			AdCero = 3;}
		
		if(AdCero == 3){
			Hueco1 = Ocho;
			NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);}
		if (AdCero == 2){
			Hueco2 = Ocho;
			NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2);}
		if (AdCero == 1){
			Hueco3 = Ocho;
			NumeroTap = System.Convert.ToInt32 (Hueco3);}
		
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}

	public void Number9(){
		TetraMegaSound.PlayOneShot(KeyBoard3[8]);
		Nueve = "9";
		AdCero++;
		
		if(AdCero >= 3){
			AdCero = 3;}
		
		if(AdCero == 3){
			Hueco1 = Nueve;
			NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);}
		if (AdCero == 2){
			Hueco2 = Nueve;
			NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2);}
		if (AdCero == 1){
			Hueco3 = Nueve;
			NumeroTap = System.Convert.ToInt32 (Hueco3);}
		
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}

	/// <summary>
	/// Sets no display text and leaves it to Update to show NumeroTap.
	/// </summary>
	public void Number0(){
		TetraMegaSound.PlayOneShot(KeyBoard3[9]);
		Cero = "0";
		AdCero++;

		if(AdCero >= 3){
			AdCero = 3;}

		if(AdCero == 3){
			Hueco1 = Cero;
			NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);}
		if (AdCero == 2){
			Hueco2 = Cero;
			NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2);}
		if (AdCero == 1){
			Hueco3 = Cero;
			NumeroTap = System.Convert.ToInt32 (Hueco3);}
	}

	/// <summary>
	/// Plays clip 10 and rebuilds NumeroTap with its sign. On a match it scores a point, asks a new
	/// question and clears the entry.
	/// </summary>
	public void OkRespuesta(){
		TetraMegaSound.PlayOneShot(KeyBoard3[10]);
				// The value is rebuilt from the slots for the current digit count. The sign flag
				// holds only while the value shown is negative, and is cleared when it is applied.
				if (NumeroTap >= 0){
					// If a digit is typed after Negative, that key reparses a non-negative value,
					// so the flag is dropped here and the value is checked unsigned.
					NumeroNegativo = 0;}
				if (AdCero == 1 && NumeroNegativo == 0){
					NumeroTap = System.Convert.ToInt32 (Hueco3);}
				if (AdCero == 2 && NumeroNegativo == 0){
					NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2);}
		        if (AdCero == 3 && NumeroNegativo == 0){
					NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);}
				if (AdCero == 1 && NumeroNegativo == 1){
					NumeroTap = System.Convert.ToInt32 (Hueco3) * -1; NumeroNegativo = 0;}
				if (AdCero == 2 && NumeroNegativo == 1){
					NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2) * -1; NumeroNegativo = 0;}
		        if (AdCero == 3 && NumeroNegativo == 1){
					NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1) * -1; NumeroNegativo = 0;}
		print (NumeroTap);

		// Because the answer is a square, a negative entry never matches.
		if (NumeroTap == NumeroRespuesta) {
			ScoreLevel3++;
			NumeroScore.text = "" + ScoreLevel3;
			Generator ();
			NumeroTap = 0;
			AdCero = 0;
			// Slots take the string in Cero, which Number0 sets to "0"; with AdCero at 0 the next
			// digit overwrites Hueco3 before any parse.
			Hueco1 = Cero;
			Hueco2 = Cero;
			Hueco3 = Cero;
		}
}
	
	/// <summary>
	/// Steps the count back without clearing any slot. The dropped digit is ignored because AdCero
	/// limits which slots are parsed: "225" then Delete gives 22.
	/// </summary>
	public void Delete(){
		AdCero--;
		if(AdCero <= 0){
		   AdCero = 0;}
		if (AdCero == 2){
			NumeroTap = System.Convert.ToInt32 (Hueco3+Hueco2);}
		if (AdCero == 1){
			NumeroTap = System.Convert.ToInt32 (Hueco3);}
		if (AdCero == 0){
			NumeroTap = 0;}

		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}
		
	// Use this for initialization
	void Start () {
		TetraMegaSound = GetComponent<AudioSource> ();
		ScoreLevel3 = 0;
		TiempoAtras = 3;
		PlayerPrefs.SetInt("TheLevelGoingStart", 3);
		// Restores the running total of seconds played, which TiempoJugado keeps adding to.
		EndingGame.TimePlayed = PlayerPrefs.GetInt("TiempoJugado");
		highScore3 = PlayerPrefs.GetInt("HighScoreLevel3");
		PlayerPrefs.SetInt("LevelCome", 6);
		StartCoroutine("TiempoJugado");
		StartCoroutine ("CuentaAtras321");
		StartCoroutine("CuentaAtras");
		Generator ();
	    // Both clocks drop once a second from the same moment, so the level clock shows 90 when
	    // the 3-second pre-count ends.
	    TiempoLevel3 = 93;
		NumeroScore.text = "0";
	}
	
	// Update is called once per frame
	void Update () {
		// Redrawn each frame, this replaces any slot text the keypad methods set.
		NumeroMostrar.text = "" + NumeroTap;
		TimeLevel1Text.text = "" + TiempoLevel3;
		CountAtras321.text = "" + TiempoAtras;
		PlayerPrefs.SetInt ("SavedScore", ScoreLevel3);
		// When the live score ties or beats the best read at start, it is shown and saved as the
		// new HighScoreLevel3.
		if (ScoreLevel3 >= highScore3) {
						HighScore1.text = "" + ScoreLevel3;
			PlayerPrefs.SetInt("HighScoreLevel3", ScoreLevel3);}
		else {
						HighScore1.text = "" + highScore3;}
		// Clamped so the display never shows a negative time before the Ending scene loads.
		if (TiempoLevel3 <= 0) {
			TiempoLevel3 = 0;
			Application.LoadLevel ("Ending");}
		// The pre-count coroutine keeps running below zero, so this clamps it each frame and swaps
		// the countdown canvas for EnabledCanvas.
		if (TiempoAtras <= 0) {
			TiempoAtras = 0;
			Count321.enabled = false;
			EnabledCanvas.enabled = true;
			}
	}

	void Generator(){
		// The int overload of Random.Range excludes its upper bound, so each index is 0 to 3.
		CaraOne = NumeroCaraPoly1 [Random.Range (0,4)];
		CaraTwo = NumeroCaraPoly2 [Random.Range (0,4)];
		CaraThree = NumeroCaraPoly3 [Random.Range (0,4)];
		CaraFour = NumeroCaraPoly4 [Random.Range (0,4)];
		CaraFive = NumeroCaraPoly5 [Random.Range (0,4)];
		NumeroCara1.text = "" + CaraOne;
		NumeroCara2.text = "" + CaraTwo;
		NumeroCara3.text = "" + CaraThree;
		NumeroCara4.text = "" + CaraFour;
		NumeroCara5.text = "" + CaraFive;
		// The answer is the sum squared: 1, 2, 3, 4, 4 sum to 14, giving 196. The range of 25 to
		// 400 fits the three-digit entry.
		NumeroRespuesta = (CaraOne + CaraTwo + CaraThree + CaraFour + CaraFive)*(CaraOne + CaraTwo + CaraThree + CaraFour + CaraFive);
		print (NumeroRespuesta);
	}




	/// <summary>
	/// Ticks the level clock down once a second; Update turns zero into loading Ending.
	/// </summary>
	IEnumerator CuentaAtras(){
		while (true) {
			yield return new WaitForSeconds(1);TiempoLevel3--;
			
		}
	}
	
	/// <summary>
	/// Adds a second to the shared play time and saves it to TiempoJugado on each tick.
	/// </summary>
	IEnumerator TiempoJugado(){
		while (true) {
			yield return new WaitForSeconds(1);
			EndingGame.TimePlayed++;
			PlayerPrefs.SetInt("TiempoJugado", EndingGame.TimePlayed);	
		}
	}
	
	/// <summary>
	/// Ticks the pre-count down once a second; Update hides its canvas at zero.
	/// </summary>
	IEnumerator CuentaAtras321(){
		while (true) {
			yield return new WaitForSeconds(1);TiempoAtras--;
			
		}
	}
}
