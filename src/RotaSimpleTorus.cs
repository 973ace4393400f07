using UnityEngine;

public class RotaSimpleTorus : MonoBehaviour {
	/// <summary>
	/// No default, so it stays 0 and never spins unless set in the Inspector.
	/// </summary>
	public float Rotacion;
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (0f, 0f, Rotacion * Time.deltaTime);
	}
}
