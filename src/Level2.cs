/*
 * Runs a timed mental-arithmetic round: Generator draws ten face numbers and sets the answer to
 * the sum of nine of them times the sixth. The digit buttons build a typed number of up to three
 * digits, Negative flips its sign, and OkRespuesta checks it against the answer. Three one-second
 * coroutines count down the 3-second intro, count down the round clock and add to the total time
 * played. Update redraws the texts each frame, saves score and high score to PlayerPrefs, swaps
 * canvases when the intro ends and loads "Ending" when the round clock runs out.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class Level2 : MonoBehaviour {
	
	/// <summary>
	/// Set to 1 by Negative; OkRespuesta multiplies the rebuilt number by -1 while it is 1.
	/// </summary>
	private int NumeroNegativo;
	private int NumeroTap;
	/// <summary>
	/// Expected answer produced by Generator and compared in OkRespuesta.
	/// </summary>
	private int NumeroRespuesta;
	/// <summary>
	/// Count of digits typed so far, kept between 0 and 3; it decides which of Hueco3, Hueco2,
	/// Hueco1 the next digit fills.
	/// </summary>
	private int AdCero;
	private int TiempoLevel2;
	private int TiempoAtras;
	/// <summary>
	/// Each array holds the values 1 to 9 and then 0; Generator picks a face value from it by
	/// index.
	/// </summary>
	private int[] NumeroCaraPoly1 = {1,2,3,4,5,6,7,8,9,0};
	private int[] NumeroCaraPoly2 = {1,2,3,4,5,6,7,8,9,0};
	private int[] NumeroCaraPoly3 = {1,2,3,4,5,6,7,8,9,0};
	private int[] NumeroCaraPoly4 = {1,2,3,4,5,6,7,8,9,0};
	private int[] NumeroCaraPoly5 = {1,2,3,4,5,6,7,8,9,0};
	private int[] NumeroCaraPoly6 = {1,2,3,4,5,6,7,8,9,0};
	private int[] NumeroCaraPoly7 = {1,2,3,4,5,6,7,8,9,0};
	private int[] NumeroCaraPoly8 = {1,2,3,4,5,6,7,8,9,0};
	private int[] NumeroCaraPoly9 = {1,2,3,4,5,6,7,8,9,0};
	private int[] NumeroCaraPoly10 = {1,2,3,4,5,6,7,8,9,0};
	/// <summary>
	/// Static, so it keeps its value across scene loads until Start sets it to 0 again.
	/// </summary>
	public static int ScoreLevel2;
	/// <summary>
	/// Hueco3 holds the first typed digit, Hueco2 the second and Hueco1 the third; the typed number
	/// is their concatenation in that order.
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
	private int CaraNine;
	private int CaraTen;
	private int highScore2;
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
	public Text NumeroCara9;
	public Text NumeroCara10;
	public Text TimeLevel1Text;
	public Text HighScore1;
	public Text CountAtras321;
	public Canvas Count321;
	public Canvas EnabledCanvas;
	/// <summary>
	/// Indices 0 to 9 are the sounds for digits 1 to 9 and then 0, and OkRespuesta plays index 10,
	/// so at least eleven clips must be assigned.
	/// </summary>
	public AudioClip[] KeyBoard2;
	private AudioSource MegaMegaSound;
	public void ExitToSelector () {
		Application.LoadLevel ("Selector");
	}

/////////////////////Keypad

	public void Negative(){
		// Only the displayed value is flipped here; OkRespuesta rebuilds the number from the digit
		// strings and then applies the sign from this flag. Pressing twice gives 5 → -5 → 5, and
		// because NumeroTap is then non-negative, OkRespuesta clears the flag.
		NumeroNegativo = 1;
		NumeroTap = NumeroTap * -1;
		print ("El numero tap es " + NumeroTap);
		print ("El numero de respuesta es " + NumeroRespuesta);
	}
	
	//Button1
	public void Number1(){
		MegaMegaSound.PlayOneShot (KeyBoard2[0]);
		Uno = "1";
		// Typing 4 and then 2 gives Hueco3 = "4", NumeroTap = 4, then Hueco2 = "2", NumeroTap =
		// 42. Once three digits are in, AdCero stays at 3, so every further tap overwrites the
		// last digit.
		AdCero++;
		if (AdCero >= 3){
			AdCero = 3;
		}
		if (AdCero == 3){
			Hueco1 = Uno;
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);
		}
		if (AdCero == 2){
			Hueco2 = Uno;
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
		}
		if (AdCero == 1){
			Hueco3 = Uno;
			NumeroTap = Convert.ToInt32 (Hueco3);
		}
		// Update overwrites this text with NumeroTap on the next frame.
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
		}
	
	//Button2
	public void Number2(){
		MegaMegaSound.PlayOneShot (KeyBoard2[1]);
		Dos = "2";
		AdCero++;
		if (AdCero >= 3){
			AdCero = 3;
		}
		if (AdCero == 3){
			Hueco1 = Dos;
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);
		}
		if (AdCero == 2){
			Hueco2 = Dos;
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
		}
		if (AdCero == 1){
			Hueco3 = Dos;
			NumeroTap = Convert.ToInt32 (Hueco3);
		}
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}

	//Button3
	public void Number3(){
		MegaMegaSound.PlayOneShot (KeyBoard2[2]);
		Tres = "3";
		AdCero++;
		if (AdCero >= 3){
			AdCero = 3;
		}
		if (AdCero == 3){
			Hueco1 = Tres;
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);
		}
		if (AdCero == 2){
			Hueco2 = Tres;
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
		}
		if (AdCero == 1){
			Hueco3 = Tres;
			NumeroTap = Convert.ToInt32 (Hueco3);
		}
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}

	//Button4
	public void Number4(){
		MegaMegaSound.PlayOneShot (KeyBoard2[3]);
		Cuatro = "4";
		AdCero++;
		if (AdCero >= 3){
			AdCero = 3;
		}
		if (AdCero == 3){
			Hueco1 = Cuatro;
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);
		}
		if (AdCero == 2){
			Hueco2 = Cuatro;
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
		}
		if (AdCero == 1){
			Hueco3 = Cuatro;
			NumeroTap = Convert.ToInt32 (Hueco3);
		}
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}

	//Button5
	public void Number5(){
		MegaMegaSound.PlayOneShot (KeyBoard2[4]);
		Cinco = "5";
		AdCero++;
		if (AdCero >= 3){
			AdCero = 3;
		}
		if (AdCero == 3){
			Hueco1 = Cinco;
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);
		}
		if (AdCero == 2){
			Hueco2 = Cinco;
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
		}
		if (AdCero == 1){
			Hueco3 = Cinco;
			NumeroTap = Convert.ToInt32 (Hueco3);
		}
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}

	//Button6
	public void Number6(){
		MegaMegaSound.PlayOneShot (KeyBoard2[5]);
		Seis = "6";
		AdCero++;
		if (AdCero >= 3){
			AdCero = 3;
		}
		if (AdCero == 3){
			Hueco1 = Seis;
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);
		}
		if (AdCero == 2){
			Hueco2 = Seis;
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
		}
		if (AdCero == 1){
			Hueco3 = Seis;
			NumeroTap = Convert.ToInt32 (Hueco3);
		}
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}

	//Button7
	public void Number7(){
		MegaMegaSound.PlayOneShot (KeyBoard2[6]);
		Siete = "7";
		AdCero++;
		if (AdCero >= 3){
			AdCero = 3;
		}
		if (AdCero == 3){
			Hueco1 = Siete;
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);
		}
		if (AdCero == 2){
			Hueco2 = Siete;
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
		}
		if (AdCero == 1){
			Hueco3 = Siete;
			NumeroTap = Convert.ToInt32 (Hueco3);
		}
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}

	//Button8
	public void Number8(){
		MegaMegaSound.PlayOneShot (KeyBoard2[7]);
		Ocho = "8";
		AdCero++;
		if (AdCero >= 3){
			AdCero = 3;
		}
		if (AdCero == 3){
			Hueco1 = Ocho;
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);
		}
		if (AdCero == 2){
			Hueco2 = Ocho;
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
		}
		if (AdCero == 1){
			Hueco3 = Ocho;
			NumeroTap = Convert.ToInt32 (Hueco3);
		}
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}

	//Button9
	public void Number9(){
		MegaMegaSound.PlayOneShot (KeyBoard2[8]);
		Nueve = "9";
		AdCero++;
		if (AdCero >= 3){
			AdCero = 3;
		}
		if (AdCero == 3){
			Hueco1 = Nueve;
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);
		}
		if (AdCero == 2){
			Hueco2 = Nueve;
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
		}
		if (AdCero == 1){
			Hueco3 = Nueve;
			NumeroTap = Convert.ToInt32 (Hueco3);
		}
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}

	public void Number0(){
		// Unlike the other digit buttons, this one leaves the text alone; Update redraws NumeroTap
		// each frame.
		MegaMegaSound.PlayOneShot (KeyBoard2[9]);
		Cero = "0";
		AdCero++;
		if (AdCero >= 3){
			AdCero = 3;
		}
		if (AdCero == 3){
			Hueco1 = Cero;
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);
		}
		if (AdCero == 2){
			Hueco2 = Cero;
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
		}
		if (AdCero == 1){
			Hueco3 = Cero;
			NumeroTap = Convert.ToInt32 (Hueco3);
		}
	}


//////////////////Limpiar y Delete

	private IEnumerator CuentaAtras(){
		//This is a coroutine
		// loop forever
		while (true){
			// Round clock: loses one per second. It can go below zero, but Update clamps it and
			// ends the level at zero.
			yield return new WaitForSeconds (1f);
			TiempoLevel2--;
		}
	}
	private IEnumerator TiempoJugado(){
		//This is a coroutine
		// loop forever
		while (true){
			yield return new WaitForSeconds (1f);
			// Start loads the stored total first, so the count carries over from earlier sessions
			// and is saved again every second.
			EndingGame.TimePlayed++;
			PlayerPrefs.SetInt ("TiempoJugado", EndingGame.TimePlayed);
		}
	}

	public void OkRespuesta(){
		MegaMegaSound.PlayOneShot (KeyBoard2[10]);
		// A non-negative value means the sign was toggled back, so the negative flag is dropped
		// before the number is rebuilt.
		if (NumeroTap >= 0){
			NumeroNegativo = 0;
		}
		if (AdCero == 1 & NumeroNegativo == 0){
			NumeroTap = Convert.ToInt32 (Hueco3);
		}
		if (AdCero == 2 & NumeroNegativo == 0){
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
		}
		if (AdCero == 3 & NumeroNegativo == 0){
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);
		}
		if (AdCero == 1 & NumeroNegativo == 1){
			NumeroTap = Convert.ToInt32 (Hueco3) * -1;
			NumeroNegativo = 0;
		}
		if (AdCero == 2 & NumeroNegativo == 1){
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2) * -1;
			NumeroNegativo = 0;
		}
		if (AdCero == 3 & NumeroNegativo == 1){
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1) * -1;
			NumeroNegativo = 0;
		}
		print (NumeroTap);
		// On a match, the score goes up, a new problem is drawn and the input is reset. The digit
		// slots take whatever Cero currently holds.
		if (NumeroTap == NumeroRespuesta) {
			ScoreLevel2++;
			NumeroScore.text = "" + ScoreLevel2;
			Generator ();
			NumeroTap = 0;
			AdCero = 0;
			Hueco1 = Cero;
			Hueco2 = Cero;
			Hueco3 = Cero;
		}
	}

	public void Delete(){
		// Deleting only lowers the digit count; the string in the dropped slot stays until the
		// next digit overwrites it, and NumeroTap is rebuilt from the slots that are still
		// counted.
		AdCero--;
		if (AdCero <= 0){
			AdCero = 0;
		}
		if (AdCero == 2){
			NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
		}
		if (AdCero == 1){
			NumeroTap = Convert.ToInt32 (Hueco3);
		}
		if (AdCero == 0){
			NumeroTap = 0;
		}

		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}

	// Use this for initialization
	void Start () {
		// The object must also carry an AudioSource, since every button plays its sound through
		// it.
		MegaMegaSound = GetComponent <AudioSource>();

		ScoreLevel2 = 0;
		TiempoAtras = 3;
		// The values written to "TheLevelGoingStart" and "LevelCome" stay in PlayerPrefs for other
		// scenes to read.
		PlayerPrefs.SetInt ("TheLevelGoingStart", 2);
		EndingGame.TimePlayed = PlayerPrefs.GetInt ("TiempoJugado");
		// Read once per start, so the high-score check in Update compares against the value saved
		// before this round.
		highScore2 = PlayerPrefs.GetInt ("HighScoreLevel2");
		PlayerPrefs.SetInt ("LevelCome", 5);
		// The coroutines are started by name, so these strings must stay equal to the method
		// names.
		StartCoroutine ("TiempoJugado");
		StartCoroutine ("CuentaAtras321");
		StartCoroutine ("CuentaAtras");
		
		Generator ();
		TiempoLevel2 = 93;
		NumeroScore.text = "0";
	}
	
	// Update is called once per frame
	void Update () {
		NumeroMostrar.text = "" + NumeroTap;
		TimeLevel1Text.text = "" + TiempoLevel2;
		CountAtras321.text = "" + TiempoAtras;
		// Rewritten every frame; the high score is only overwritten while the current score is at
		// least the stored one.
		PlayerPrefs.SetInt ("SavedScore", ScoreLevel2);
		if (ScoreLevel2 >= highScore2) {
			HighScore1.text = "" + ScoreLevel2;
			PlayerPrefs.SetInt ("HighScoreLevel2", ScoreLevel2);
		} else {
			HighScore1.text = "" + highScore2;
		}

		if (TiempoLevel2 <= 0) {
			TiempoLevel2 = 0;
			Application.LoadLevel ("Ending");
		}
		// After the 3-second intro the countdown canvas is hidden and the play canvas is shown;
		// the round clock has been running since Start.
		if (TiempoAtras <= 0) {
			TiempoAtras = 0;
			Count321.enabled = false;
			EnabledCanvas.enabled = true;
		}
	}

	private void Generator(){
		// With int arguments, Random.Range excludes the upper bound, so indices 0 to 8 give values
		// 1 to 9; the trailing 0 at index 9 is never picked.
		CaraOne = NumeroCaraPoly1[UnityEngine.Random.Range(0, 9)];
		CaraTwo = NumeroCaraPoly2[UnityEngine.Random.Range(0, 9)];
		CaraThree = NumeroCaraPoly3[UnityEngine.Random.Range(0, 9)];
		CaraFour = NumeroCaraPoly4[UnityEngine.Random.Range(0, 9)];
		CaraFive = NumeroCaraPoly5[UnityEngine.Random.Range(0, 9)];
		// Indices 0 to 2 limit the multiplier to 1, 2 or 3; it is shown with an "x" prefix.
		CaraSix = NumeroCaraPoly6[UnityEngine.Random.Range(0, 3)];
		CaraSeven = NumeroCaraPoly7[UnityEngine.Random.Range(0, 9)];
		CaraEight = NumeroCaraPoly8[UnityEngine.Random.Range(0, 9)];
		CaraNine = NumeroCaraPoly9[UnityEngine.Random.Range(0, 9)];
		CaraTen = NumeroCaraPoly10[UnityEngine.Random.Range(0, 9)];
		
		NumeroCara1.text = "" + CaraOne;
		NumeroCara2.text = "" + CaraTwo;
		NumeroCara3.text = "" + CaraThree;
		NumeroCara4.text = "" + CaraFour;
		NumeroCara5.text = "" + CaraFive;
		NumeroCara6.text = "x" + CaraSix;
		NumeroCara7.text = "" + CaraSeven;
		NumeroCara8.text = "" + CaraEight;
		NumeroCara9.text = "" + CaraNine;
		NumeroCara10.text = "" + CaraTen;
		
		// Example: if the nine other faces add up to 45 and the sixth face is 2, the expected
		// answer is 90.
		NumeroRespuesta = (CaraOne + CaraTwo + CaraThree + CaraFour + CaraFive + CaraSeven + CaraEight + CaraNine + CaraTen) * CaraSix;
		print (NumeroRespuesta);
	}
	private IEnumerator CuentaAtras321(){
		//This is a coroutine
		// loop forever
		while (true){
			yield return new WaitForSeconds (1f);
			// Intro countdown starting from 3; Update clamps it at 0 and switches canvases there.
			TiempoAtras--;
		}
	}
}
