using UnityEngine;

/// <summary>
/// Drives the splash menu buttons, chosen by the pressed object's name. A stored "Sound" value of 1
/// means sound is off. Start and the sound buttons keep exactly one of the two sound toggle objects
/// visible to match that value. Other buttons load the mission menu, quit, reload the scene, share,
/// or open store pages.
/// </summary>
public class SplashButtonsClick : MonoBehaviour {
    public GameObject sOn;
    public GameObject sOff;

    private FacebookSharing fbShare;


    // Use this for initialization
    void Start () {
        // Creates the sharing helper used only by the Share button.
        fbShare = new FacebookSharing();

	    // If "Sound" is 1, sound is off, so the object that turns it back on is shown. If "Sound"
	    // is 0, the opposite object is shown. Any other value leaves both objects as the scene set
	    // them.
	    if(PlayerPrefs.GetInt("Sound") == 1)//sound off
	    {
	        sOn.SetActive(true);
	        sOff.SetActive(false);
	    }
	    else if(PlayerPrefs.GetInt("Sound") == 0)//sound on
	    {
	        sOn.SetActive(false);
	        sOff.SetActive(true);
	    }
	}

	
	// Update is called once per frame
	void Update () 
    {
	}
    void OnPress()
    {
        if (this.gameObject.name == "Play")
        {
            AdMob.showInterstitial();
            Application.LoadLevel("Missions");
        }

        if(this.gameObject.name == "SoundOff")
        {
            AdMob.showInterstitial();
            PlayerPrefs.SetInt("Sound", 1);
            sOn.SetActive(true);
            sOff.SetActive(false);
        }
        if (this.gameObject.name == "SoundOn")
        {
            AdMob.showInterstitial();
            PlayerPrefs.SetInt("Sound", 0);
            sOn.SetActive(false);
            sOff.SetActive(true);
            
        }
        if (this.gameObject.name == "Yes")
        {
            AdMob.showInterstitial();
            Application.Quit();
        }
        // Reloading the current scene closes the quit panel, since the scene starts again in its
        // initial layout.
        if (this.gameObject.name == "No")
        {
            AdMob.showInterstitial();
            Application.LoadLevel(Application.loadedLevel);
        }
        // The RateUs and MoreGames branches are the only ones that open a link without showing an
        // interstitial.
        if (this.gameObject.name == "RateUs"){
            Application.OpenURL("https://store.example/apps/details?id=com.example.huntinggame"); }
        if (this.gameObject.name == "Share"){ 
            AdMob.showInterstitial();
            fbShare.ShareScoreOnFB();
        }
        if (this.gameObject.name == "MoreGames"){ Application.OpenURL("https://store.example/apps/developer?id=example-studio"); }
    }
}
