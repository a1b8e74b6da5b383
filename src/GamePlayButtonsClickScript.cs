using UnityEngine;

/// <summary>
/// Handles the buttons on the end-of-level screens, chosen by the pressed object's name. Each
/// button shows an interstitial ad before it changes the scene.
/// </summary>
public class GamePlayButtonsClickScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnPress()
    {
        if (this.gameObject.name == "Next")
        {
            AdMob.showInterstitial();

            // Raising the stored kill target and reloading the current scene starts the next
            // mission. For example, a target of 2 becomes 3.
            PlayerPrefs.SetInt("kill", PlayerPrefs.GetInt("kill") + 1);
            Application.LoadLevel(Application.loadedLevel);
        }
        if (this.gameObject.name == "Replay")
        {
            AdMob.showInterstitial();
            Application.LoadLevel(Application.loadedLevel);
        }

        if (this.gameObject.name == "Menu")
        {
            AdMob.showInterstitial();
            Application.LoadLevel("Missions");
        }
    }
}
