/*
 * Flies along its facing each frame; gone lifeTime seconds after Start.
 */
using UnityEngine;

public class Bullet : MonoBehaviour {

	public float speed = 100;
	public float lifeTime = 2;

	void Start () {
		Destroy(gameObject, lifeTime);
	}
	
	void Update () {
		transform.Translate(0, 0, speed * Time.deltaTime);
	}
}
