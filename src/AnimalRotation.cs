/*
 * Spins its object about the vertical axis by 0.3 degrees each frame, so speed follows frame rate.
 */
using UnityEngine;

public class AnimalRotation : MonoBehaviour {

	void Start () {
		
	}
	
	void Update () {
	
		transform.Rotate(0, 0.3f, 0);
	}
}
