/*
 * Requests social sign-in and caps the frame rate at 60. After four one-second ticks, it loads
 * GameStart when StartorIntro is 1, or Intro when it is 0.
 */
using UnityEngine;
using System.Collections;

public class NumbersLoading : MonoBehaviour {
	int  LevelStartIntro;

	int TimeToBegin;

	void Start () {
	Social.localUser.Authenticate (Login);
	LevelStartIntro = PlayerPrefs.GetInt ("StartorIntro");
	Application.targetFrameRate=60;
	StartCoroutine ("BlackCube");
		
	}
	void Login(bool success) {
		if (success) {
			Debug.Log ("Si");
		} else {
			Debug.Log ("No");
		}
		
	}
	
	
	IEnumerator BlackCube () {
		while (true) {
			yield return new  WaitForSeconds (1);
			TimeToBegin ++;
			
			// Any other stored value matches neither branch, so ticking continues and no scene
			// loads.
			if(LevelStartIntro == 1 && TimeToBegin == 4){
				
				Application.LoadLevel("GameStart");
				
			}else if(LevelStartIntro == 0 && TimeToBegin == 4){
				Application.LoadLevel("Intro");
				
			}
		}
	}
}
