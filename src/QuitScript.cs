using UnityEngine;

/// <summary>
/// Restores normal time on scene start. The Escape key hides the main UI and shows the quit
/// confirmation panel.
/// </summary>
public class QuitScript : MonoBehaviour 
{
    public GameObject ui;
    public GameObject quitUI;
	// Use this for initialization
	void Start () 
    {
        Time.timeScale = 1;
	}
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            AdMob.showInterstitial();
            ui.SetActive(false);
            quitUI.SetActive(true);
        }
    }
}
