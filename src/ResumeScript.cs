using UnityEngine;

public class ResumeScript : MonoBehaviour 
{
    public GameObject mainGUI;
    public GameObject WeaponManager;
    public GameObject joyStick;
    public GameObject pauseGUI;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnPress()
    {
        AdMob.showInterstitial();
        Time.timeScale = 1;
        mainGUI.SetActive(true);
        WeaponManager.SetActive(true);
        joyStick.SetActive(true);
        pauseGUI.SetActive(false);
    }
}
