using UnityEngine;

public class RotaSimple : MonoBehaviour {
	public float Rotacion = 50f;
	
	// Update is called once per frame
	void Update () {
		// Degrees per second about Y; 50 over a 0.02 s frame is 1 degree.
		transform.Rotate (0f, Rotacion * Time.deltaTime, 0f);
	}
}
