using UnityEngine;

public class RotaSimpleLevel1 : MonoBehaviour {
	public float Rotacion = 50f;
	
	// Update is called once per frame
	void Update () {
		// Spins about local Z instead; speed is degrees per second.
		transform.Rotate (0f, 0f, Rotacion * Time.deltaTime);
	}
}
