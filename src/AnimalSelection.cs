/*
 * Shows one of three animal models chosen by the saved Area value and lets the player step through
 * them with wrap-around. Escape shows an interstitial ad and loads the Missions scene.
 */
using UnityEngine;

public class AnimalSelection : MonoBehaviour {

	public GameObject[] animalList;
	
	public GameObject animal1;
	public GameObject animal2;
	public GameObject animal3;
	public GameObject animal4;
	public GameObject animal5;
	public GameObject animal6;
	public GameObject animal7;
	public GameObject animal8;
	public GameObject animal9;
	
	
	public int _currentID;
	
	void Start()
	{
		Time.timeScale = 1;
		
		// Fixed at three slots; Start hides every one before ShowID(0) turns the first back on.
		animalList = new GameObject[3];
		
		if (PlayerPrefs.GetInt("Area") == 1)
		{
			animalList[0] = animal1;
			animalList[1] = animal2;
			animalList[2] = animal3;
		}
		if (PlayerPrefs.GetInt("Area") == 2)
		{
			animalList[0] = animal4;
			animalList[1] = animal5;
			animalList[2] = animal6;
		}
		if (PlayerPrefs.GetInt("Area") == 3)
		{
			animalList[0] = animal7;
			animalList[1] = animal8;
			animalList[2] = animal9;
		}
		
		for (int i = 0; i < animalList.Length; i++)
		{
			animalList[i].SetActive(false); 
		}
		ShowID(0);
	}
	
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			AdMob.showInterstitial();
			Application.LoadLevel("Missions"); 
		}
	}

	public void ShowNext()
	{
		ShowID(_currentID + 1);
	}

	public void ShowPrevious()
	{
		ShowID(_currentID - 1);
	}

	public void ShowID( int ID)
	{
		// Indices wrap: with three animals, 3 becomes 0 and -1 becomes 2; the current entry is
		// hidden before the new one is shown.
		if(ID >= animalList.Length)
		{
			ID = 0;
		}
		else if (ID < 0)
		{
			ID = animalList.Length - 1;
		}

		animalList[ _currentID ].active = false;
		_currentID = ID;
		animalList[ _currentID ].active = true;
	}
}
