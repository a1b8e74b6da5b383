/*
 * Drives an animal that stays still until a bullet touches it. A failed kill roll sets it charging
 * at the player, and within 2 units it plays a species attack clip, is destroyed and raises the
 * fail flag on the shared GamePlay component. A successful roll counts the kill there instead.
 */
using UnityEngine;

public class AnimalAttackMovement : MonoBehaviour {

	public bool runCheck = false; 
	public bool endPointDistanceCheck = false;
	public AnimalSpwaning asScript; 
	public GameObject player; 
	public int runSpeed; 
	public float endPointDistance; 
	public GamePlay gpScript;
	public bool deadCheck = false;
	
	void Start () {
		asScript = GameObject.Find("GeneralScripts").GetComponent<AnimalSpwaning>();
		gpScript = GameObject.Find("GeneralScripts").GetComponent<GamePlay>();
		
		player = GameObject.FindGameObjectWithTag("Player");
	}
	
	void Update ()
	{
		// Rounded to a whole unit, so 2.4 counts as 2 and ends the charge, while 2.6 becomes 3 and
		// does not.
		endPointDistance = Mathf.Round(Vector3.Distance(transform.position, player.transform.position));
		
		if (runCheck)
		{
			animation.Play("run"); 
			transform.Translate(0, 0, runSpeed * Time.deltaTime);
			transform.LookAt(player.transform);
			
			if (endPointDistance <= 2)
			{
				animation.Stop();
				endPointDistanceCheck = true;
				runCheck = false;
			}
		}
		
		if (endPointDistanceCheck)
		{
			if (gameObject.name == "LION(Clone)")
			{
				animation.Play("jumpAttack");
			}
			if (gameObject.name == "RHINOCEROS(Clone)")
			{
				animation.Play("simpleAttack");
			}
			
			Destroy(gameObject, 0);
			
			gpScript.failCheck = true; 
		}
	}
	
	void OnTriggerEnter(Collider col)
	{
		if (deadCheck == false && col.gameObject.tag == "Bullet")
		{
			if (Random.Range(0,11) <= 5)
			{
				print ("hit");
				gpScript.killed = gpScript.killed + 1; 
				runCheck = false; 
				animation.Play("death");
				deadCheck = true;
			}
			else
			{
				runCheck = true;
			}
		}
	}
}
