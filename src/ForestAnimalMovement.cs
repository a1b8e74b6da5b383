using UnityEngine;

/// <summary>
/// Moves one spawned animal and decides whether a bullet kills it. The animal runs toward endPoint
/// only once runCheck is set, which happens the first time a bullet hits it without killing it.
/// When the animal gets close to endPoint, it adds one escape to AnimalSpwaning's counter. A kill
/// adds one to GamePlay's counter.
/// </summary>
public class ForestAnimalMovement : MonoBehaviour {

    public Transform endPoint;

    public float distance;
    public float endPointDistance;
    public bool runCheck;
    public bool endPointDistanceCheck;

    public bool deadCheck;

    public GameObject player;
    public float speed;

    public AnimalSpwaning asScript;
    public GamePlay gpScript;

	// Use this for initialization
	void Start () {

        asScript = GameObject.Find("GeneralScripts").GetComponent<AnimalSpwaning>();
        gpScript = GameObject.Find("GeneralScripts").GetComponent<GamePlay>();
        player = GameObject.FindGameObjectWithTag("Player");
	}

	
	// Update is called once per frame
	void Update () {
        
        // The distance is rounded, so the escape test below passes at any real distance under 2.5
        // units.
        endPointDistance = Mathf.Round(Vector3.Distance(transform.position, endPoint.position));
        if (runCheck)
        {
            if (this.gameObject.name == "ZEBRA(Clone)")
            {
                transform.animation.Play("galop");
            }
            else
            {
                transform.animation.Play("run");
            }
            // The animal moves along its current facing before it turns toward endPoint, so its
            // path bends toward the target over successive frames.
            transform.Translate(0, 0, speed * Time.deltaTime);
            transform.LookAt(endPoint);
        }
        if (endPointDistance <= 2)
        {
            // This flag makes each animal count as escaped only once, even though it can stay
            // within range for many frames.
            if (!endPointDistanceCheck)
            {
                asScript.animalReturened++;
                endPointDistanceCheck = true;
            }
        }
        
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Bullet")
        {
            // A dead animal ignores any further bullets.
            if (!deadCheck)
            {
                // Random.Range(0, 11) returns 0 to 10. Values 0 to 5 kill the animal, which is 6
                // chances in 11. Values 6 to 10 only wound it and set it running.
                if (Random.Range(0, 11) <= 5)
                {
                    print("hit");

                    gpScript.killed++;
                    runCheck = false;
                    transform.animation.Play("death");
                    deadCheck = true;
                }
                else 
                {
                    transform.animation.Play("getHit");
                    runCheck = true;
                }

            }
        }
    }
}
