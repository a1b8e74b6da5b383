using UnityEngine;

public class ZoomButtonScript : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
        PlayerPrefs.SetInt("Zoom", 0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnClick()
    {
        if (PlayerPrefs.GetInt("Zoom") ==0)
        {
            PlayerPrefs.SetInt("Zoom", 1);
        }
        else if (PlayerPrefs.GetInt("Zoom") == 1)
        {
            PlayerPrefs.SetInt("Zoom", 0);
        }
    }
}
