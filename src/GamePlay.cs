using UnityEngine;
using System.Collections;

/// <summary>
/// Tracks mission progress and shows the end-of-level screens. The kill target comes from the
/// "kill" preference, and killed is incremented by the animal scripts. While failCheck is set,
/// Update plays the fail sound once, hides the gameplay UI and shows the fail screen after a delay.
/// When killed equals the target, the pass screen appears after three seconds. Both outcomes finish
/// by setting Time.timeScale to 0.
/// </summary>
public class GamePlay : MonoBehaviour {

    public int targetKill;

    public int killed;

    public GameObject passed;
    public GameObject finalPassed;
    public GameObject WeaponManager;

    public bool failCheck;
    public GameObject failed;
    public GameObject GamePlayUI;
    public GameObject joystick;
    public GameObject bloodGUI;

    public AudioSource AS;

    public AudioClip sound;

    bool soundCheck = true;

	// Use this for initialization
	void Start () {
        WeaponManager = GameObject.FindGameObjectWithTag("WeaponManager");
        AS = this.GetComponent<AudioSource>();

        targetKill = PlayerPrefs.GetInt("kill");
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            AdMob.showInterstitial();
            Application.LoadLevel("AnimalSelection");
        }

        if (failCheck) 
        {
            // Update runs every frame while failCheck stays true, so this flag keeps the clip from
            // playing more than once.
            if (soundCheck)
            {
                AS.PlayOneShot(sound);
                soundCheck = false;
            }
            WeaponManager.SetActive(false);
            bloodGUI.SetActive(true);
            GamePlayUI.SetActive(false);
            joystick.SetActive(false);
            StartCoroutine(waitFail());
            
        }
        // The comparison uses equality, so the pass starts only when the count exactly matches the
        // target.
        if(killed == targetKill)
        {
            StartCoroutine(waitPass());
        }
	}
    IEnumerator waitFail()
    {
        yield return new WaitForSeconds(1.25f);
        failed.SetActive(true);
        Time.timeScale = 0;
    }
    IEnumerator waitPass()
    {
        yield return new WaitForSeconds(3);
        WeaponManager.SetActive(false);
        GamePlayUI.SetActive(false);
        joystick.SetActive(false);
        Time.timeScale = 0;
        // Missions with a target below 5 show the ordinary pass screen. A target of 5 or more
        // shows the final one.
        if (targetKill < 5) { passed.SetActive(true); }
        else { finalPassed.SetActive(true); }
        
    }

}
