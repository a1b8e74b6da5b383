/*
 * Walks an animal along a short random route and lets a shot either kill it or turn it on the
 * player. Start picks two waypoint indices of 0 or 1. The animal walks to the first waypoint, then
 * the second, then the end point, and its arrival there is counted once on the shared
 * AnimalSpwaning component. A failed kill roll switches it to running at the player, and coming
 * within 3 units plays a species bite, destroys it and sets the GamePlay fail flag.
 */
using UnityEngine;

public class AnimalMovement : MonoBehaviour {

	public Transform[] destinations; 
	public Transform endPoint; 
	public float distance;
	public float distance2; 
	public float endPointDistance;
	public float toPlayerDistance;
	public int index;
	public int index2; 
	public bool runCheck = false; 
	public bool endPointDistanceCheck = false;
	public bool toPlayerDistanceCheck = false;
	public AnimalSpwaning asScript; 
	public GameObject player; 
	public bool deadCheck = false; 
	public int walkSpeed; 
	public int runSpeed;
	public GamePlay gpScript;
	
	void Start () {
		asScript = GameObject.Find("GeneralScripts").GetComponent<AnimalSpwaning>();
		gpScript = GameObject.Find("GeneralScripts").GetComponent<GamePlay>();
		
		player = GameObject.FindGameObjectWithTag("Player");
		// Random.Range with integers excludes the upper bound, so both indices are 0 or 1 and
		// destinations needs at least two entries.
		index = Random.Range(0, 2);
		index2 = Random.Range(0, 2);
		transform.LookAt(destinations[index]); 
	}
	
	void Update ()
	{
		distance = Mathf.Round(Vector3.Distance(transform.position, destinations[index].position));
		distance2 = Mathf.Round(Vector3.Distance(transform.position, destinations[index2].position));
		endPointDistance = Mathf.Round(Vector3.Distance(transform.position, endPoint.position));
		toPlayerDistance = Mathf.Round(Vector3.Distance(transform.position, player.transform.position));
		
		if (runCheck && deadCheck == false)
		{
			animation.Play("run"); 
			transform.Translate(0, 0, runSpeed * Time.deltaTime);
			
			if (Random.Range(0,5) <= 9)
			{
				transform.LookAt(player.transform);
				
				if (toPlayerDistance <= 3)
				{
					animation.Stop();
					toPlayerDistanceCheck = true;
					runCheck = false;
				}
			}
			else
			{
				transform.LookAt(endPoint);
			}
		}
		else if (runCheck == false && deadCheck == false)
		{
			animation.Play("walk");
			transform.Translate(0, 0, walkSpeed * Time.deltaTime);
			
			if (distance <= 2)
			{
				// Equal indices mean the second waypoint is the one just reached, so the animal
				// heads straight for the end point.
				if (index2 == index)
				{
					transform.LookAt(endPoint);
				}
				else if (index2 != index)
				{
					transform.LookAt(destinations[index2]);
				}
			}
			
			if (distance2 <= 2)
			{
				transform.LookAt(endPoint);
			}
		}
		
		// The flag makes the return counter rise only on the first frame inside range, even though
		// the animal keeps walking afterwards.
		if (endPointDistance <= 2 && endPointDistanceCheck == false)
		{
			asScript.animalReturened = asScript.animalReturened + 1;
			
			endPointDistanceCheck = true;
		}
		
		if (toPlayerDistanceCheck)
		{
			if (gameObject.name == "BEAR(Clone)")
			{
				animation.Play("2LegsBiteAttack");
			}
			if (gameObject.name == "STANDARD_WOLF(Clone)")
			{
				animation.Play("standBite");
			}
			if (gameObject.name == "FOX(Clone)")
			{
				animation.Play("bite");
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
				animation.Stop();
				deadCheck = true;
				
				if (gameObject.name == "BEAR(Clone)")
				{
					animation.Play("4LegsDeath");
				}
				else
				{
					animation.Play("death");
				}
			}
			else
			{
				runCheck = true;
			}
		}
	}
}
