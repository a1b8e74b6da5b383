using UnityEngine;

public class GeneralScript : MonoBehaviour {

    public int value = 3;

	// Use this for initialization
	void Start () 
	{
	    AdMob.SetLayoutPosition(Gravity.CENTER_HORIZONTAL);
		AdMob.SetBannerPosition(Gravity.CENTER_HORIZONTAL);
	    AdMob.startAdMob();
	}
	
	// Update is called once per frame
	void Update () 
	{
	    if(Input.GetKeyDown(KeyCode.Escape))
    {
        AdMob.showInterstitial();
        Application.LoadLevel("Splash");
        }
	}
}
