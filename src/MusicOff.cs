using UnityEngine;

public class MusicOff : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        if(PlayerPrefs.GetInt("Sound") == 1)
        {
            gameObject.GetComponent<AudioSource>().enabled = false;
        }
        if(PlayerPrefs.GetInt("Sound") == 0)
        {
            gameObject.GetComponent<AudioSource>().enabled = true;
        }
	}
}
