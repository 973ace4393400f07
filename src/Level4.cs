using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;

public class Level4 : MonoBehaviour {
		int  NumeroNegativo;
		
		int NumeroTap;
		int NumeroRespuesta;
		int AdCero;
		int TiempoLevel4;
		int TiempoAtras; 
		public static int ScoreLevel4; //score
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
		int CaraSeven;
		int CaraEight;
		int highScore4;
		int[] NumeroCaraPoly1 = {1,2,3,4,5,6,7,8,9,0};
		int[] NumeroCaraPoly2 = {1,2,3,4,5,6,7,8,9,0};
		int[] NumeroCaraPoly3 = {1,2,3,4,5,6,7,8,9,0};
		int[] NumeroCaraPoly4 = {1,2,3,4,5,6,7,8,9,0};
		int[] NumeroCaraPoly5 = {1,2,3,4,5,6,7,8,9,0};
		int[] NumeroCaraPoly6 = {1,2,3,4,5,6,7,8,9,0};
		int[] NumeroCaraPoly7 = {1,2,3,4,5,6,7,8,9,0};
		int[] NumeroCaraPoly8 = {1,2,3,4,5,6,7,8,9,0};
		public Text NumeroMostrar; // number the player selected
		public Text NumeroScore; //score in text
		public Text NumeroCara1; // items of numero honeycomb
		public Text NumeroCara2;
		public Text NumeroCara3;
		public Text NumeroCara4;
		public Text NumeroCara5;
		public Text NumeroCara6;
		public Text NumeroCara7;
		public Text NumeroCara8;
		public Text TimeLevel1Text;// the countdown
		public Text HighScore1;// HighScore in text
		public Text CountAtras321;
		public Canvas Count321;
		public Canvas EnabledCanvas;
		public AudioClip[] KeyBoard4;
		AudioSource TrisMegaSound;

		
public void ExitToSelector()
	{
		Application.LoadLevel("Selector");
	}
	
/// <summary>
/// This only sets the flag and flips the sign shown until Ok; OkRespuesta rebuilds NumeroTap from
/// the digit slots and applies the sign from NumeroNegativo.
/// </summary>
public void Negative ()
	{
		NumeroNegativo = 1;
		NumeroTap = NumeroTap * (-1);
		print("El numero tap es " + NumeroTap);
		print("El numero de respuesta es " + NumeroRespuesta);
	}

    /// <summary>
    /// Each digit key fills the entry slots left to right: Hueco3 holds the most significant digit
    /// and Hueco1 the least. AdCero counts the digits entered and stops at 3, so a fourth key press
    /// only replaces the last digit. For example, pressing 4 then 2 gives Hueco3 "4", Hueco2 "2"
    /// and NumeroTap 42.
    /// </summary>
    public void Number1 ()
    {
		TrisMegaSound.PlayOneShot(KeyBoard4[0]);
			Uno = "1";
			AdCero++;
			if(AdCero >=3)
			{
				AdCero = 3;
			}
		if(AdCero == 3)
			{
				Hueco1 = Uno;
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);
			}
		if(AdCero == 2)
			{
				Hueco2 = Uno;
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
			}
		if(AdCero == 1)
			{
				Hueco3 = Uno;
				NumeroTap = Convert.ToInt32 (Hueco3);
			}
			// Update overwrites this text on every frame with NumeroTap, so what the player sees
			// is the parsed number, not this string.
			NumeroMostrar.text = ""+ Hueco3 + Hueco2 + Hueco1;
    }

    public void Number2 ()
    {
		TrisMegaSound.PlayOneShot(KeyBoard4[1]);
			Dos = "2";
			AdCero++;
			if(AdCero >=3)
			{
				AdCero = 3;
			}
			if(AdCero == 3)
			{
				Hueco1 = Dos;
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);
			}
			if(AdCero == 2)
			{
				Hueco2 = Dos;
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
			}
			if(AdCero == 1)
			{
				Hueco3 = Dos;
				NumeroTap = Convert.ToInt32 (Hueco3);
			}
			NumeroMostrar.text = ""+ Hueco3 + Hueco2 + Hueco1;
    }

    public void Number3 ()
    {
		TrisMegaSound.PlayOneShot(KeyBoard4[2]);
			Tres = "3";
			AdCero++;
			if(AdCero >=3)
			{
				AdCero = 3;
			}
			if(AdCero == 3)
			{
				Hueco1 = Tres;
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);
			}
			if(AdCero == 2)
			{
				Hueco2 = Tres;
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
			}
			if(AdCero == 1)
			{
				Hueco3 = Tres;
				NumeroTap = Convert.ToInt32 (Hueco3);
			}
			NumeroMostrar.text = ""+ Hueco3 + Hueco2 + Hueco1;
    }

    public void Number4 ()
    {
		TrisMegaSound.PlayOneShot(KeyBoard4[3]);
			Cuatro = "4";
			AdCero++;
			if(AdCero >=3)
			{
				AdCero = 3;
			}
			if(AdCero == 3)
			{
				Hueco1 = Cuatro;
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);
			}
			if(AdCero == 2)
			{
				Hueco2 = Cuatro;
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
			}
			if(AdCero == 1)
			{
				Hueco3 = Cuatro;
				NumeroTap = Convert.ToInt32 (Hueco3);
			}
			NumeroMostrar.text = ""+ Hueco3 + Hueco2 + Hueco1;
    }

    public void Number5 ()
    {
		TrisMegaSound.PlayOneShot(KeyBoard4[4]);
			Cinco = "5";
			AdCero++;
			if(AdCero >=3)
			{
				AdCero = 3;
			}
			if(AdCero == 3)
			{
				Hueco1 = Cinco;
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);
			}
			if(AdCero == 2)
			{
				Hueco2 = Cinco;
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
			}
			if(AdCero == 1)
			{
				Hueco3 = Cinco;
				NumeroTap = Convert.ToInt32 (Hueco3);
			}
			NumeroMostrar.text = ""+ Hueco3 + Hueco2 + Hueco1;
    }

    public void Number6 ()
    {
		TrisMegaSound.PlayOneShot(KeyBoard4[5]);
			Seis = "6";
			AdCero++;
			if(AdCero >=3)
			{
				AdCero = 3;
			}
			if(AdCero == 3)
			{
				Hueco1 = Seis;
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);
			}
			if(AdCero == 2)
			{
				Hueco2 = Seis;
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
			}
			if(AdCero == 1)
			{
				Hueco3 = Seis;
				NumeroTap = Convert.ToInt32 (Hueco3);
			}
			NumeroMostrar.text = ""+ Hueco3 + Hueco2 + Hueco1;
    }

    public void Number7 ()
    {
			TrisMegaSound.PlayOneShot(KeyBoard4[6]);
			Siete = "7";
			AdCero++;
			if(AdCero >=3)
			{
				AdCero = 3;
			}
			if(AdCero == 3)
			{
				Hueco1 = Siete;
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);
			}
			if(AdCero == 2)
			{
				Hueco2 = Siete;
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
			}
			if(AdCero == 1)
			{
				Hueco3 = Siete;
				NumeroTap = Convert.ToInt32 (Hueco3);
			}
			NumeroMostrar.text = ""+ Hueco3 + Hueco2 + Hueco1;
    }

    public void Number8 ()
    {
		TrisMegaSound.PlayOneShot(KeyBoard4[7]);
			Ocho = "8";
			AdCero++;
			if(AdCero >=3)
			{
				AdCero = 3;
			}
			if(AdCero == 3)
			{
				Hueco1 = Ocho;
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);
			}
			if(AdCero == 2)
			{
				Hueco2 = Ocho;
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
			}
			if(AdCero == 1)
			{
				Hueco3 = Ocho;
				NumeroTap = Convert.ToInt32 (Hueco3);
			}
			NumeroMostrar.text = ""+ Hueco3 + Hueco2 + Hueco1;
    }

    public void Number9 ()
    {
		TrisMegaSound.PlayOneShot(KeyBoard4[8]);
			Nueve = "9";
			AdCero++;
			if(AdCero >=3)
			{
				AdCero = 3;
			}
			if(AdCero == 3)
			{
				Hueco1 = Nueve;
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);
			}
			if(AdCero == 2)
			{
				Hueco2 = Nueve;
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
			}
			if(AdCero == 1)
			{
				Hueco3 = Nueve;
				NumeroTap = Convert.ToInt32 (Hueco3);
			}
			NumeroMostrar.text = ""+ Hueco3 + Hueco2 + Hueco1;
    }

    /// <summary>
    /// Unlike the other digit keys, this one does not set NumeroMostrar; the display still updates
    /// through Update.
    /// </summary>
    public void Number0 ()
    {
		TrisMegaSound.PlayOneShot(KeyBoard4[9]);
			Cero = "0";
			AdCero++;
			if(AdCero >=3)
			{
				AdCero = 3;
			}
			if(AdCero == 3)
			{
				Hueco1 = Cero;
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);
			}
			if(AdCero == 2)
			{
				Hueco2 = Cero;
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
			}
			if(AdCero == 1)
			{
				Hueco3 = Cero;
				NumeroTap = Convert.ToInt32 (Hueco3);
			}
    }

/// <summary>
/// The answer is rebuilt from the filled slots, so the result depends on AdCero and NumeroNegativo,
/// not on the current value of NumeroTap, whose sign only decides whether the minus flag still
/// holds. The flag is cleared when the value shown is not negative or when it is applied.
/// </summary>
public void OkRespuesta ()
    {
		TrisMegaSound.PlayOneShot(KeyBoard4[10]);
		if(NumeroTap >= 0)
			{
				NumeroNegativo = 0;
			}
		if(AdCero == 1 && NumeroNegativo == 0) //This is for numbers without the minus seal, so the player do not need click in the seal to put the number minus
			{
				NumeroTap = Convert.ToInt32 (Hueco3);// this operation create a number with the player selected
			}
		if (AdCero == 2 && NumeroNegativo == 0)
			{
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
			}
		if (AdCero == 3 && NumeroNegativo == 0)
			{
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1);
			}
		if(AdCero == 1 && NumeroNegativo == 1) //this is for number has the minus seal
			{
				NumeroTap = Convert.ToInt32 (Hueco3) * (-1);//this operator is for make negative the number insert the player
				NumeroNegativo = 0;
			}
		if (AdCero == 2 && NumeroNegativo == 1)
			{
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2) * (-1);
				NumeroNegativo = 0;
			}
		if (AdCero == 3 && NumeroNegativo == 1)
			{
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2 + Hueco1) * (-1);
				NumeroNegativo = 0;
			}		
		print(NumeroTap);//there you can see the number 
		// Only an exact match scores. A wrong answer leaves the entry as it is so the player can
		// delete and retry.
		if (NumeroTap == NumeroRespuesta)// if the result of the numbers is true this function occur
			{
				ScoreLevel4++;//you scored a point
				NumeroScore.text = ""+ ScoreLevel4;//the score is enabled in the game
				// New digits are dealt before the entry is cleared, so NumeroRespuesta already
				// holds the next target.
				Generator();//the variables of the generator change and create new numbers
				NumeroTap = 0;//and all browsers are cleaned again, for a new numbers
				AdCero = 0;//the variable AdCero is set to 0 for troubleshooting with next numbers
				// The slots are reset so the next answer starts from an empty entry with AdCero 0.
				Hueco1 = Cero;
				Hueco2 = Cero;
				Hueco3 = Cero;
			}
    }

/// <summary>
/// Stepping back does not clear the removed slot's string. The next digit key overwrites that slot,
/// because AdCero selects it again.
/// </summary>
public void Delete ()
/*this delete the last number that you typed in to box that show number, there is the same variables like Number1, Number2
Number3 ..., Number0 but in this section you will see the substraction operation, because this delete the last number your click
in the phone simulator*/
    {
		AdCero--;
		if (AdCero <= 0)
			{
				AdCero = 0;
			}
		if (AdCero == 2)
			{
				NumeroTap = Convert.ToInt32 (Hueco3 + Hueco2);
			}
		if(AdCero == 1)
			{
				NumeroTap = Convert.ToInt32 (Hueco3);
			}
		// With no digits left the entry reads 0.
		if(AdCero == 0)
			{
				NumeroTap = 0;
			}
		NumeroMostrar.text = ""+ Hueco3 + Hueco2 + Hueco1;
    }

	/// <summary>
	/// The level timer is set after the coroutines start. This is still in time, because each
	/// coroutine waits one second before its first tick.
	/// </summary>
	void Start () 
{
		TrisMegaSound = GetComponent<AudioSource>();
		ScoreLevel4 = 0;
		TiempoAtras = 3;
		PlayerPrefs.SetInt ("TheLevelGoingStart", 4);
		// Total play time is loaded from PlayerPrefs here, then raised and saved every second by
		// TiempoJugado.
		EndingGame.TimePlayed = PlayerPrefs.GetInt ("TiempoJugado");
		highScore4 = PlayerPrefs.GetInt ("HighScoreLevel4");
		PlayerPrefs.SetInt ("LevelCome", 7);//here you will see the level where the person came from
		StartCoroutine ("TiempoJugado");
		StartCoroutine ("CuentaAtras321");
		StartCoroutine ("CuentaAtras");
		Generator ();
		// The game timer starts counting during the 3-2-1 intro as well, so about 90 seconds
		// remain once the game canvas is shown.
		TiempoLevel4 = 93;
		NumeroScore.text = "0";
}
	
void Update () 
{
		
		NumeroMostrar.text = ""+NumeroTap;
		TimeLevel1Text.text = "" +TiempoLevel4;
		CountAtras321.text = "" +TiempoAtras;
		// The current score is saved on every frame so that the Ending scene can read it after the
		// level is loaded there.
		PlayerPrefs.SetInt ("SavedScore", ScoreLevel4);

		// highScore4 is read only once in Start, so this compares against the best score stored
		// before this run. Once it is matched, the stored best follows the live score on every
		// frame.
		if(ScoreLevel4>= highScore4)
		{
			HighScore1.text = "" + ScoreLevel4;
			PlayerPrefs.SetInt("HighScoreLevel4", ScoreLevel4);
		}

		else
		{
			HighScore1.text =""+highScore4;
		}
		
		// When the timer reaches zero, the Ending scene is loaded; the timer is clamped so it
		// never shows a negative value.
		if (TiempoLevel4 <=0)
		{
			TiempoLevel4 = 0;
			Application.LoadLevel("Ending");
		}
	
		// When the intro countdown ends, the countdown canvas is hidden and the game canvas is
		// shown. This runs on every frame after that, and TiempoAtras is held at 0.
		if (TiempoAtras <=0)// the countdown to start game
			{
				TiempoAtras = 0;
				Count321.enabled = false;// this is the canvas sounding the countdown and disable
				EnabledCanvas.enabled = true;// This is the canvas of the game and enable
			}
}

void Generator() //this is the generator for the numero honeycombs
 	{
			// Random.Range with int bounds excludes the upper bound, so the index is 0 to 8 and
			// each digit is 1 to 9; the trailing 0 in the arrays is never picked. Eight digits
			// therefore sum to between 8 and 72.
			CaraOne = NumeroCaraPoly1[(UnityEngine.Random.Range(0,9))];
			CaraTwo= NumeroCaraPoly2[(UnityEngine.Random.Range(0,9))];
			CaraThree = NumeroCaraPoly3[(UnityEngine.Random.Range(0,9))];
			CaraFour = NumeroCaraPoly4[(UnityEngine.Random.Range(0,9))];
			CaraFive = NumeroCaraPoly5[(UnityEngine.Random.Range(0,9))];
			CaraSix = NumeroCaraPoly6[(UnityEngine.Random.Range(0,9))];
			CaraSeven = NumeroCaraPoly7[(UnityEngine.Random.Range(0,9))];
			CaraEight = NumeroCaraPoly8[(UnityEngine.Random.Range(0,9))];
			NumeroCara1.text = "" + CaraOne;
			NumeroCara2.text = "" + CaraTwo;
			NumeroCara3.text = "" + CaraThree;
			NumeroCara4.text = "" + CaraFour;
			NumeroCara5.text = "" + CaraFive;
			NumeroCara6.text = "" + CaraSix;
			NumeroCara7.text = "" + CaraSeven;
			NumeroCara8.text = "" + CaraEight;
			// The target answer is the sum of the eight shown digits, for example 3+7+1+9+2+5+4+8
			// = 39.
			NumeroRespuesta = CaraOne + CaraTwo + CaraThree + CaraFour + CaraFive + CaraSix + CaraSeven + CaraEight;
			print (NumeroRespuesta);
	}
	
	/// <summary>
	/// This ticks once per second and never stops on its own; it ends only when the scene is
	/// unloaded.
	/// </summary>
	IEnumerator CuentaAtras()//this is the game countdown
{
	while(true)//this speed will be in seconds
	{
		yield return new WaitForSeconds(1);
		TiempoLevel4 --;
	}
}

/// <summary>
/// The running total is saved after every second, so time played is kept even if the scene is left
/// early.
/// </summary>
IEnumerator TiempoJugado()//this is the time played and save in the file
{
	while(true)//this speed will be in seconds
	{
		yield return new WaitForSeconds(1);
		EndingGame.TimePlayed ++;
		PlayerPrefs.SetInt ("TiempoJugado", EndingGame.TimePlayed);// playerpref to the time game played
	}
}

IEnumerator CuentaAtras321()//this is the countdown to the game start
{
	while(true)//this speed will be in seconds
	{
		yield return new WaitForSeconds(1);
		TiempoAtras--;
	}
}
}
