/*
 * Steps an intro dialogue forward one line per button press and then loads the GameStart scene.
 * TextPass, wired to the next button, plays a sound, fires the button shadow animation and bumps a
 * step counter. Update reads that counter every frame and shows the text and objects for the
 * matching step. Start must run first, since it fetches the AudioSource that TextPass uses and
 * sets the step to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class IntroTutorial : MonoBehaviour {

	/// <summary>
	/// Current dialogue step. It is set to 0 in Start and only rises, by one per TextPass call;
	/// branches in Update exist for steps 1 to 15.
	/// </summary>
	private int TextPassNumber;

	public GameObject Prism;
	public GameObject Sombra;
	public GameObject BotonSig;
	public GameObject Kazu;
	public GameObject KazuShadow;
	public GameObject TitleGameStart;
	public GameObject Cara1Intro;
	public GameObject Cara2Intro;
	public GameObject Cara3Intro;
	
	public Text Title;
	public Text Explication;
	public Text ExplicationUp;
	
	public AudioClip NextButtonIntro;
	private AudioSource MegaSound;

	public Animator AniShadowButton;


	/// <summary>
	/// Never changes the screen itself, so the new step's text and objects appear on the next
	/// Update.
	/// </summary>
	public void TextPass () {
		AniShadowButton.SetTrigger ("ActiSombra");
		MegaSound.PlayOneShot (NextButtonIntro);
		TextPassNumber++;
	}

	void Start () {
		MegaSound = GetComponent <AudioSource> ();
		TextPassNumber = 0;
		// Records that the intro has been reached; NumbersLoading reads it to open GameStart
		// instead of the intro.
		PlayerPrefs.SetInt ("StartorIntro",1);

		Title.text = string.Empty;
		Explication.text = "Production and be productive!";
		ExplicationUp.text = string.Empty;
		Prism.SetActive (false);
		Sombra.SetActive (false);
		BotonSig.SetActive (true);
		TitleGameStart.SetActive (false);
		Kazu.SetActive (true);
		KazuShadow.SetActive (true);


		Cara1Intro.SetActive (false);
		Cara2Intro.SetActive (false);
		Cara3Intro.SetActive (false);

	}

	/// <summary>
	/// Each branch only assigns state, so running it again every frame while the step holds changes
	/// nothing further. Steps build on earlier ones: step 8 moves the text to ExplicationUp and
	/// shows the prism, which stays visible until step 13 hides it.
	/// </summary>
	void Update () {
		
		//Seccion Production
		if (TextPassNumber == 1) {
			Explication.text = "The only thing that matter.";
		}
		
		if (TextPassNumber == 2) {
			Explication.text = "I'm Kazu the A.I. responsable of Kazu Corp.";
		}
		
		if (TextPassNumber == 3) {
			Explication.text = "It's Japanese.";
		}

		// The three face objects are visible only during steps 4 to 6; step 7 hides them again.
		if (TextPassNumber == 4) {
			Explication.text = "Do you see that numbers?";
			Cara1Intro.SetActive (true);
			Cara2Intro.SetActive (true);
			Cara3Intro.SetActive (true);
		}

		if (TextPassNumber == 5) {
			Explication.text = "They are 2D faces.";
		}
		
		if (TextPassNumber == 6) {
			Explication.text = "They sume 15...";
		}

		if (TextPassNumber == 7) {
			Explication.text = "But we do not think in 2D (like others...).";
			Cara1Intro.SetActive (false);
			Cara2Intro.SetActive (false);
			Cara3Intro.SetActive (false);
		}

		if (TextPassNumber == 8) {
			Explication.text = string.Empty;
			ExplicationUp.text = "We see numbers in 3D.";
			Prism.SetActive (true);
			Sombra.SetActive (true);
		}
		
		if (TextPassNumber == 9) {
			ExplicationUp.text = "Your mission is to equal all the faces of the prism.";
		}

		if (TextPassNumber == 10) {
			ExplicationUp.text = "In a limited time.";
		}

		if (TextPassNumber == 11) {
			ExplicationUp.text = "You can move the camera around.";
		}
		
		if (TextPassNumber == 12) {
			ExplicationUp.text = "Slide and move the camera as you want.";
		}
		
		if (TextPassNumber == 13) {
			Explication.text = "Welcome to...";
			ExplicationUp.text = string.Empty;
			Prism.SetActive (false);
		}

		if (TextPassNumber == 14) {
			ExplicationUp.text = string.Empty;
			Explication.text = string.Empty;
			BotonSig.SetActive (true);
			TitleGameStart.SetActive (true);
			Sombra.SetActive (false);
			Kazu.SetActive (false);
			KazuShadow.SetActive (false);
		}

		if (TextPassNumber == 15) {
			TitleGameStart.SetActive (false);
			ExplicationUp.text = string.Empty;
			Explication.text = "Loading...";
			Application.LoadLevel ("GameStart");
		}

	}
}
