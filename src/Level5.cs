/*
 * Runs a timed mental-sum round. Generator rolls six digit faces and keeps their sum as the
 * answer. The keypad methods build a signed entry of up to three digits, and OkRespuesta scores
 * and rerolls when the entry equals that sum. Three one-second coroutines drive a 3-2-1 overlay,
 * the round clock and a lifetime play-time total. Update mirrors state to the UI and PlayerPrefs
 * every frame and loads the Ending scene when the clock reaches zero. ScoreLevel5 is static, so it
 * outlives that scene change.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
public class Level5 : MonoBehaviour {
	int NumeroNegativo;
	int NumeroTap;
	int NumeroRespuesta;
	/// <summary>
	/// Counts the digits entered, held between 0 and 3. It picks the slot the next digit fills and
	/// how many slots are parsed.
	/// </summary>
	int AdCero;
	int TiempoLevel5;
	int TiempoAtras;
	public static int ScoreLevel5;
	/// <summary>
	/// The first digit typed goes in Hueco3, the second in Hueco2 and the third in Hueco1, so
	/// Hueco3 + Hueco2 + Hueco1 reads in typing order.
	/// </summary>
	string Hueco1;
	string Hueco2;
	string Hueco3;
	string Uno;
	string Dos;
	string Tres;
	string Cuatro;
	string Cinco;
	string Seis;
	string Siete;
	string Ocho;
	string Nueve;
	string Cero;
	int CaraOne;
	int CaraTwo;
	int CaraThree;
	int CaraFour;
	int CaraFive;
	int CaraSix;
	/// <summary>
	/// Read once in Start and not updated afterwards, so Update compares the live score against the
	/// best stored before this round.
	/// </summary>
	int highScore5;
	public Text NumeroMostrar;
	public Text NumeroScore;
	public Text NumeroCara1;
	public Text NumeroCara2;
	public Text NumeroCara3;
	public Text NumeroCara4;
	public Text NumeroCara5;
	public Text NumeroCara6;
	public Text TimeLevel1Text;
	public Text HighScore1;
	public Text CountAtras321;
	public Canvas Count321;
	public Canvas EnabledCanvas;
	public AudioClip[] KeyBoard5;
	AudioSource ThunderMegaSound;
	int[] NumeroCaraPoly1 = new int[10]{1, 2, 3, 4, 5, 6, 7, 8, 9, 0};
	int[] NumeroCaraPoly2 = new int[10]{1, 2, 3, 4, 5, 6, 7, 8, 9, 0};
	int[] NumeroCaraPoly3 = new int[10]{1, 2, 3, 4, 5, 6, 7, 8, 9, 0};
	int[] NumeroCaraPoly4 = new int[10]{1, 2, 3, 4, 5, 6, 7, 8, 9, 0};
	int[] NumeroCaraPoly5 = new int[10]{1, 2, 3, 4, 5, 6, 7, 8, 9, 0};
	int[] NumeroCaraPoly6 = new int[10]{1, 2, 3, 4, 5, 6, 7, 8, 9, 0};
	
	public void ExitToSelector(){
		Application.LoadLevel( "Selector" );
	}
	/// <summary>
	/// Negates the current value and marks a minus as pending. Digit presses and Delete reparse the
	/// slots as a positive number, so the minus only counts if it is pressed after the last digit.
	/// </summary>
	public void Negative(){
		NumeroNegativo = 1;
		NumeroTap = (NumeroTap * -1);
		print ("El numero tap es " + NumeroTap);
		print ("El numero de respuesta es " + NumeroRespuesta);
	}
	
	/// <summary>
	/// Each NumberN method plays its clip, counts the digit, fills the slot AdCero points at and
	/// reparses the filled slots. The KeyBoard5 index is the digit minus one, with 0 at index 9.
	/// With AdCero capped at 3, a fourth press overwrites the last digit: typing 4, 2, 7 gives 4,
	/// 42, 427, and then 5 gives 425.
	/// </summary>
	public void Number1(){
		ThunderMegaSound.PlayOneShot(KeyBoard5[0]);
		Uno = "1";
		AdCero ++;
		if(AdCero >= 3){AdCero = 3;}
		if(AdCero == 3){	
			Hueco1 = Uno;	
			NumeroTap =System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1); }
		
		if(AdCero == 2){	
			Hueco2 = Uno;
			NumeroTap =System.Convert.ToInt32 (Hueco3 + Hueco2); }
		
		if(AdCero == 1){	
			Hueco3 = Uno;
			NumeroTap =System.Convert.ToInt32 (Hueco3); }
		
		
		// Update overwrites this text with NumeroTap on the next frame.
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}
	public void Number2(){
		ThunderMegaSound.PlayOneShot(KeyBoard5[1]);
		Dos = "2";
		AdCero ++;
		if(AdCero >= 3){AdCero = 3;}
		if(AdCero == 3){	
			Hueco1 = Dos;
			NumeroTap =System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1); }
		
		if(AdCero == 2){	
			Hueco2 = Dos;
			NumeroTap =System.Convert.ToInt32 (Hueco3 + Hueco2); }
		
		if(AdCero == 1){	
			Hueco3 = Dos;
			NumeroTap =System.Convert.ToInt32 (Hueco3); }
		
		
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}
	public void Number3(){
		ThunderMegaSound.PlayOneShot(KeyBoard5[2]);
		Tres = "3";
		AdCero ++;
		if(AdCero >= 3){AdCero = 3;}
		if(AdCero == 3){	
			Hueco1 = Tres;	
			NumeroTap =System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1); }
		
		if(AdCero == 2){	
			Hueco2 = Tres;
			NumeroTap =System.Convert.ToInt32 (Hueco3 + Hueco2); }
		
		if(AdCero == 1){	
			Hueco3 = Tres;
			NumeroTap =System.Convert.ToInt32 (Hueco3); }
		
		
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}
	public void Number4(){
		ThunderMegaSound.PlayOneShot(KeyBoard5[3]);
		Cuatro = "4";
		AdCero ++;
		if(AdCero >= 3){AdCero = 3;}
		if(AdCero == 3){	
			Hueco1 = Cuatro;	
			NumeroTap =System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1); }
		
		if(AdCero == 2){	
			Hueco2 = Cuatro;
			NumeroTap =System.Convert.ToInt32 (Hueco3 + Hueco2); }
		
		if(AdCero == 1){	
			Hueco3 = Cuatro;
			NumeroTap =System.Convert.ToInt32 (Hueco3); }
		
		
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}
	public void Number5(){
		ThunderMegaSound.PlayOneShot(KeyBoard5[4]);
		Cinco = "5";
		AdCero ++;
		if(AdCero >= 3){AdCero = 3;}
		if(AdCero == 3){	
			Hueco1 = Cinco;	
			NumeroTap =System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1); }
		
		if(AdCero == 2){	
			Hueco2 = Cinco;
			NumeroTap =System.Convert.ToInt32 (Hueco3 + Hueco2); }
		
		if(AdCero == 1){	
			Hueco3 = Cinco;
			NumeroTap =System.Convert.ToInt32 (Hueco3); }
		
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}
	public void Number6(){
		ThunderMegaSound.PlayOneShot(KeyBoard5[5]);
		Seis = "6";
		AdCero ++;
		if(AdCero >= 3){AdCero = 3;}
		if(AdCero == 3){	
			Hueco1 = Seis;	
			NumeroTap =System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1); }
		
		if(AdCero == 2){	
			Hueco2 = Seis;
			NumeroTap =System.Convert.ToInt32 (Hueco3 + Hueco2); }
		
		if(AdCero == 1){	
			Hueco3 = Seis;
			NumeroTap =System.Convert.ToInt32 (Hueco3); }
		
		
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}
	public void Number7(){
		ThunderMegaSound.PlayOneShot(KeyBoard5[6]);
		Siete = "7";
		AdCero ++;
		if(AdCero >= 3){AdCero = 3;}
		if(AdCero == 3){	
			Hueco1 = Siete;	
			NumeroTap =System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1); }
		
		if(AdCero == 2){	
			Hueco2 = Siete;
			NumeroTap =System.Convert.ToInt32 (Hueco3 + Hueco2); }
		
		if(AdCero == 1){	
			Hueco3 = Siete;
			NumeroTap =System.Convert.ToInt32 (Hueco3); }
		
		
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}
	public void Number8(){
		ThunderMegaSound.PlayOneShot(KeyBoard5[7]);
		Ocho = "8";
		AdCero ++;
		if(AdCero >= 3){AdCero = 3;}
		if(AdCero == 3){	
			Hueco1 = Ocho;	
			NumeroTap =System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1); }
		
		if(AdCero == 2){	
			Hueco2 = Ocho;
			NumeroTap =System.Convert.ToInt32 (Hueco3 + Hueco2); }
		
		if(AdCero == 1){	
			Hueco3 = Ocho;
			NumeroTap =System.Convert.ToInt32 (Hueco3); }
		
		
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}
	public void Number9(){
		ThunderMegaSound.PlayOneShot(KeyBoard5[8]);
		Nueve = "9";
		AdCero ++;
		if(AdCero >= 3){AdCero = 3;}
		if(AdCero == 3){	
			Hueco1 = Nueve;	
			NumeroTap =System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1); }
		
		if(AdCero == 2){	
			Hueco2 = Nueve;
			NumeroTap =System.Convert.ToInt32 (Hueco3 + Hueco2); }
		
		if(AdCero == 1){	
			Hueco3 = Nueve;
			NumeroTap =System.Convert.ToInt32 (Hueco3); }
		
		
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}
	/// <summary>
	/// Unlike the other digit methods, this one leaves NumeroMostrar alone, so the new value
	/// appears through Update. It also sets Cero, which OkRespuesta uses to clear the slots.
	/// </summary>
	public void Number0(){
		ThunderMegaSound.PlayOneShot(KeyBoard5[9]);
		Cero = "0";
		AdCero ++;
		if(AdCero >= 3){AdCero = 3;}
		if(AdCero == 3){	
			Hueco1 = Cero;	
			NumeroTap =System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1); }
		
		if(AdCero == 2){	
			Hueco2 = Cero;
			NumeroTap =System.Convert.ToInt32 (Hueco3 + Hueco2); }
		
		if(AdCero == 1){	
			Hueco3 = Cero;
			NumeroTap =System.Convert.ToInt32 (Hueco3); }
	}
	/// <summary>
	/// Rebuilds the entry from the slots rather than trusting NumeroTap, so a pending minus is
	/// applied exactly once; a minus is pending only while the value shown is negative. With no
	/// digits entered (AdCero 0), NumeroTap is compared as it stands.
	/// </summary>
	public void OkRespuesta(){
		// Index 10 is the confirm sound, so KeyBoard5 needs at least eleven clips.
		ThunderMegaSound.PlayOneShot(KeyBoard5[10]);
		if (NumeroTap >= 0) {
			NumeroNegativo = 0;
		}

		if (AdCero == 1 && NumeroNegativo == 0) {
			NumeroTap = System.Convert.ToInt32 (Hueco3);
		}
		if (AdCero == 2 && NumeroNegativo == 0) {
			NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2);
		}
		if (AdCero == 3 && NumeroNegativo == 0) {
			NumeroTap = System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);
		}
		if (AdCero == 1 && NumeroNegativo == 1) {
			NumeroTap = (System.Convert.ToInt32 (Hueco3) * -1);
			NumeroNegativo = 0;
		}
		if (AdCero == 2 && NumeroNegativo == 1) {
			NumeroTap = (System.Convert.ToInt32 (Hueco3 + Hueco2) * -1);
			NumeroNegativo = 0;
		}
		if (AdCero == 3 && NumeroNegativo == 1) {
			NumeroTap = (System.Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1) * -1);
			NumeroNegativo = 0;
		}
		
		print (NumeroTap);
		// Faces run from 1 to 9, so the answer is between 6 and 54 and a negative entry never
		// matches. A wrong entry is left as it is for further editing.
		if(NumeroTap == NumeroRespuesta){
			ScoreLevel5 ++;
			Generator ();
			NumeroScore.text = "" + ScoreLevel5;
			NumeroTap = 0;

			// With AdCero back at 0, the next digit writes Hueco3 again. Each slot is rewritten
			// before it is parsed, so stale slot contents never reach the value.
			AdCero = 0;
			Hueco1 = Cero;
			Hueco2 = Cero;
			Hueco3 = Cero;
		}
	}
	/// <summary>
	/// Steps back one digit by lowering AdCero and reparsing the remaining slots. The dropped digit
	/// stays in its slot until the next press overwrites it: from 427, Delete gives 42, and then 5
	/// gives 425.
	/// </summary>
	public void Delete(){
		AdCero --;
		if (AdCero <= 0) {
			AdCero = 0;
		}
		
		if(AdCero == 2){	
			
			NumeroTap =System.Convert.ToInt32 (Hueco3 + Hueco2);
		}
		if(AdCero == 1){	
		
			NumeroTap =System.Convert.ToInt32 (Hueco3);
		}
		if (AdCero == 0) {
			NumeroTap = 0;
		}
		
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}
	
	/// <summary>
	/// The AudioSource must sit on this GameObject for the key sounds. Lifetime play time is loaded
	/// from PlayerPrefs before TiempoJugado starts adding to it.
	/// </summary>
	void Start () {
		ThunderMegaSound= GetComponent<AudioSource>();
		ScoreLevel5 = 0;
		TiempoAtras = 3;
		PlayerPrefs.SetInt ("TheLevelGoingStart", 5);
		EndingGame.TimePlayed = PlayerPrefs.GetInt ("TiempoJugado");
		highScore5 = PlayerPrefs.GetInt("HighScoreLevel5");
		PlayerPrefs.SetInt ("LevelCome", 8);
		StartCoroutine ("TiempoJugado");
		StartCoroutine ("CuentaAtras321");
		StartCoroutine ("CuentaAtras");
		Generator ();
		// The 3-2-1 counter and this clock both drop by one each second, so the overlay hides with
		// 90 of the 93 seconds left.
		TiempoLevel5 = 93;
		NumeroScore.text = ("0");
		
		

	}
	void Update () {
		NumeroMostrar.text = "" + NumeroTap;
		TimeLevel1Text.text =""+ TiempoLevel5;
		CountAtras321.text =""+TiempoAtras;
		
		// Writes SavedScore every frame. It also writes HighScoreLevel5 whenever the live score is
		// at least the stored best, so both hold the latest values when Ending loads.
		PlayerPrefs.SetInt ("SavedScore", ScoreLevel5);
		if (ScoreLevel5 >= highScore5) {
			HighScore1.text =""+ ScoreLevel5;
			PlayerPrefs.SetInt ("HighScoreLevel5", ScoreLevel5);
		} else {
			HighScore1.text =""+ highScore5;
		}
		
		
		
		// The coroutine keeps counting below zero; clamping holds the value at 0 while Ending
		// loads.
		if(TiempoLevel5 <= 0){
			TiempoLevel5 = 0;
			Application.LoadLevel("Ending");
			
		}
		// CuentaAtras321 never stops, so this branch runs every frame after the countdown, keeping
		// the overlay hidden and the play canvas shown.
		if(TiempoAtras <= 0){
			TiempoAtras = 0;
			Count321.enabled = false;
			EnabledCanvas.enabled = true;
		}
		
	}
	
	/// <summary>
	/// Random.Range with int arguments excludes its maximum, so indices 0 to 8 are drawn and each
	/// face is 1 to 9. The answer is their sum, for example 3+7+1+9+2+5 = 27.
	/// </summary>
	void Generator(){
		
		
		CaraOne = NumeroCaraPoly1[UnityEngine.Random.Range(0,9)];
		CaraTwo = NumeroCaraPoly2[UnityEngine.Random.Range(0,9)];
		CaraThree = NumeroCaraPoly3[UnityEngine.Random.Range(0,9)];
		CaraFour = NumeroCaraPoly4[UnityEngine.Random.Range(0,9)];
		CaraFive = NumeroCaraPoly5[UnityEngine.Random.Range(0,9)];
		CaraSix = NumeroCaraPoly6[UnityEngine.Random.Range(0,9)];
		
		NumeroCara1.text = ""+CaraOne;
		NumeroCara2.text =""+CaraTwo;
		NumeroCara3.text =""+CaraThree;
		NumeroCara4.text =""+CaraFour;
		NumeroCara5.text =""+CaraFive;
		NumeroCara6.text =""+CaraSix;
		
		NumeroRespuesta = CaraOne + CaraTwo + CaraThree + CaraFour + CaraFive + CaraSix;
		print (NumeroRespuesta);
	}
	
	
	IEnumerator CuentaAtras () {
		while (true) {
			yield return new WaitForSeconds (1);
			TiempoLevel5--;
			
		}
	}
	
	/// <summary>
	/// Adds one second to the shared play-time total each tick and saves it under TiempoJugado, so
	/// the total carries over to later sessions.
	/// </summary>
	IEnumerator TiempoJugado () {
		while (true) {
			yield return new WaitForSeconds (1);
			EndingGame.TimePlayed++;
			PlayerPrefs.SetInt ("TiempoJugado", EndingGame.TimePlayed);
			
		}
	}
	IEnumerator CuentaAtras321 () {
		while (true) {
			
			yield return new WaitForSeconds (1);
			TiempoAtras--;
			
		}
	}
	
}
