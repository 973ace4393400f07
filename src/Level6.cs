/*
 * Plays the same mental-sum round as Level5 in a reduced form. Generator sums six random digit
 * faces, and the keypad methods build an entry of up to three digits in Hueco3, Hueco2 and Hueco1.
 * OkRespuesta adds a point and rerolls when the entry equals the sum. A single coroutine counts
 * down a 60-second clock that Update shows every frame. There is no sound, score label, high score
 * or scene change, and reaching zero only logs GameOver.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
public class Level6 : MonoBehaviour {
	int NumeroNegativo;
	int NumeroTap;
	int NumeroRespuesta;
	/// <summary>
	/// Counts typed digits, from 0 to 3, and picks the slot the next digit fills.
	/// </summary>
	int AdCero;
	int TiempoLevel6;
	/// <summary>
	/// Reset in Start. As a static it would otherwise keep its value across scene loads.
	/// </summary>
	public static int ScoreLevel6;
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
	public Text NumeroMostrar;
	public Text NumeroCara1;
	public Text NumeroCara2;
	public Text NumeroCara3;
	public Text NumeroCara4;
	public Text NumeroCara5;
	public Text NumeroCara6;
	public Text TimeLevel1Text;
	
	
	int[] NumeroCaraPoly1 = new int[10]{1, 2, 3, 4, 5, 6, 7, 8, 9, 0};
	int[] NumeroCaraPoly2 = new int[10]{1, 2, 3, 4, 5, 6, 7, 8, 9, 0};
	int[] NumeroCaraPoly3 = new int[10]{1, 2, 3, 4, 5, 6, 7, 8, 9, 0};
	int[] NumeroCaraPoly4 = new int[10]{1, 2, 3, 4, 5, 6, 7, 8, 9, 0};
	int[] NumeroCaraPoly5 = new int[10]{1, 2, 3, 4, 5, 6, 7, 8, 9, 0};
	int[] NumeroCaraPoly6 = new int[10]{1, 2, 3, 4, 5, 6, 7, 8, 9, 0};
	/// <summary>
	/// Negates the current value and marks a minus as pending. Any later digit or Delete reparses
	/// the slots as a positive number, so the minus counts only if it is pressed last.
	/// </summary>
	public void Negative(){
		NumeroNegativo = 1;
		NumeroTap = (NumeroTap * -1);
		print ("El numero tap es " + NumeroTap);
		print ("El numero de respuesta es " + NumeroRespuesta);
	}
	
	/// <summary>
	/// Each NumberN puts its digit in the slot AdCero points at (first Hueco3, then Hueco2, then
	/// Hueco1) and reparses the filled slots in typing order. A fourth press overwrites the last
	/// digit, so typing 4, 2, 7, 5 gives 4, 42, 427, 425.
	/// </summary>
	public void Number1(){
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
		
		
		// Update replaces this text with NumeroTap on the next frame.
		NumeroMostrar.text = "" + Hueco3 + Hueco2 + Hueco1;
	}
	public void Number2(){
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
	/// Unlike the other digit methods, this one leaves NumeroMostrar to Update. It also sets Cero,
	/// which OkRespuesta copies into the slots on a correct answer.
	/// </summary>
	public void Number0(){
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
	/// Rebuilds the entry from the filled slots so the pending sign applies once; it is pending
	/// only while the value shown is negative. If nothing is entered, NumeroTap is compared
	/// unchanged.
	/// </summary>
	public void OkRespuesta(){
		
		
		// A zero or positive value here drops any pending minus, for example after Negative was
		// pressed twice.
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
		// Faces run from 1 to 9, so the answer lies between 6 and 54 and a negative entry never
		// matches. A wrong entry stays in place for editing.
		if(NumeroTap == NumeroRespuesta){
			ScoreLevel6 ++;
			Generator ();
			NumeroTap = 0;
			// Resetting AdCero makes the next digit land in Hueco3 again. Every slot is rewritten
			// before it is parsed, so old contents never reach the value.
			AdCero = 0;
			Hueco1 = Cero;
			Hueco2 = Cero;
			Hueco3 = Cero;
		}
	}
	/// <summary>
	/// Lowers AdCero and reparses the slots that remain; the removed digit stays in its slot until
	/// the next press overwrites it. From 427, Delete gives 42, and then 5 gives 425.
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
	
	void Start () {
		ScoreLevel6 = 0;
		StartCoroutine ("CuentaAtras");
		Generator ();
		// The coroutine's first decrement comes one second after it starts, so setting the clock
		// after StartCoroutine still gives the full 60 seconds.
		TiempoLevel6 = 60;
		
		
		

	}
	void Update () {
		NumeroMostrar.text = "" + NumeroTap;
		TimeLevel1Text.text =""+ TiempoLevel6;
		
		
		
		// CuentaAtras keeps decrementing, so from then on this clamps to 0 and logs GameOver every
		// frame. The keypad and OkRespuesta keep working meanwhile.
		if(TiempoLevel6 <= 0){
			TiempoLevel6 = 0;
			print ("GameOver");
			
		}
		
		
	}
	
	/// <summary>
	/// Random.Range with int arguments excludes its maximum, so indices 0 to 8 are drawn and each
	/// face is 1 to 9. For example, 2+9+4+1+6+3 = 25 becomes the answer.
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
			TiempoLevel6--;
			
		}
	}
	
}
