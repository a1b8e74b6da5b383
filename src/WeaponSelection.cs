using UnityEngine;

/// <summary>
/// Shows one weapon preview at a time and lets the menu step through four guns. The index of the
/// visible gun is kept in _currentID, which ButtonClick saves as the chosen weapon.
/// </summary>
public class WeaponSelection : MonoBehaviour {

    public GameObject gun1;
    public GameObject gun2;
    public GameObject gun3;
    public GameObject gun4;

    public GameObject[] gunList;

    public int _currentID;

	// Use this for initialization
	void Start () {//created dynamically
        // The list is rebuilt from the four inspector slots, and all guns are hidden so that
        // ShowID(0) leaves exactly one visible.
        gunList = new GameObject[4];
        gunList[0] = gun1;
        gunList[1] = gun2;
        gunList[2] = gun3;
        gunList[3] = gun4;
	    for(int i=0; i < gunList.Length;i++)
        {
           gunList[i].SetActive(false);
        }
	    ShowID(0);
        // Entering weapon selection resets the mission kill target to 1, so every hunt started
        // from the menu begins at the first mission.
        PlayerPrefs.SetInt("kill", 1);
	}

	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            AdMob.showInterstitial();
            Application.LoadLevel("AnimalSelection");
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

    public void ShowID(int ID)
    {
        // Out-of-range indexes wrap around. With four guns, 4 becomes 0 and -1 becomes 3.
        if (ID >= gunList.Length)
        {
            ID = 0;
        }
        else if (ID < 0)
        {
            ID = gunList.Length - 1;
        }

        // The currently shown gun is hidden before the index changes. This relies on _currentID
        // already being a valid index.
        gunList[_currentID].active = false;
        _currentID = ID;
        gunList[_currentID].active = true;
    }
}
