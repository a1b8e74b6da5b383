/*
 * Sets up a hunting level and watches for failure. Start picks the animal prefab from the "Animal"
 * preference and spawns one copy at every spawn point, each facing one of the first three
 * configured directions. The movement scripts on the spawned animals increment animalReturened
 * when an animal reaches its end point. Update fails the level once too many animals have escaped
 * for the current mission.
 */
using UnityEngine;

public class AnimalSpwaning : MonoBehaviour {

    public GameObject[] spwanPoints;

    public GameObject animal1;
    public GameObject animal2;
    public GameObject animal3;
    public GameObject animal;

    public Vector3[] animalDirections;

    public int animalReturened;

    public GameObject failed;
    public GameObject WeaponManager;
    public GameObject GamePlayUI;
    public GameObject joystick;


	// Use this for initialization
	void Start () {
        // Resets the time scale because pause and end-of-level screens set it to 0, and that value
        // carries over scene loads.
        Time.timeScale = 1;
        WeaponManager = GameObject.FindGameObjectWithTag("WeaponManager");
        // Only preference values 0, 1 and 2 replace the prefab; any other value keeps whatever was
        // assigned to animal in the inspector.
        if (PlayerPrefs.GetInt("Animal") == 0) 
        {
            animal = animal1;
        }
        if (PlayerPrefs.GetInt("Animal") == 1) 
        {
            animal = animal2;
        }
        if (PlayerPrefs.GetInt("Animal") == 2) 
        {
            animal = animal3;
        }
        for (int i = 0; i < spwanPoints.Length; i++)
        {
            // Random.Range with integer bounds excludes the upper bound, so only indexes 0 to 2 of
            // animalDirections are used.
            Instantiate(animal, spwanPoints[i].transform.position, Quaternion.Euler(animalDirections[UnityEngine.Random.Range(0, 3)]));
            
        }
	}
	
	// Update is called once per frame
	void Update () {
        // The "kill" preference is the mission's kill target. For example, with a target of 3 the
        // level fails once more than 2 animals, that is 3, have escaped.
        if (animalReturened > 5 - PlayerPrefs.GetInt("kill")) 
        {
            WeaponManager.SetActive(false);
            GamePlayUI.SetActive(false);
            joystick.SetActive(false);
            Time.timeScale = 0;
            failed.SetActive(true);
        }
	}
}
