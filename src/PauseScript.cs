using UnityEngine;

/// <summary>
/// Pauses play when pressed. It shows an ad, sets the time scale to 0, hides the gameplay UI and
/// weapons, and shows the pause menu. WeaponManager is looked up by tag in Start.
/// </summary>
public class PauseScript : MonoBehaviour 
{
    public GameObject mainGUI;
    public GameObject WeaponManager;
    public GameObject joyStick;
    public GameObject pauseGUI;
	// Use this for initialization
	void Start () {
        WeaponManager = GameObject.FindGameObjectWithTag("WeaponManager");
	}

	// Update is called once per frame
	void Update () {
	
	}
    void OnPress()
    {
        AdMob.showInterstitial();
        Time.timeScale = 0;
        mainGUI.SetActive(false);
        WeaponManager.SetActive(false);
        joyStick.SetActive(false);
        pauseGUI.SetActive(true);
    }
}
