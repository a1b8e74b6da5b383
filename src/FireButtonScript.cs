using UnityEngine;

public class FireButtonScript : MonoBehaviour {

    public GameObject deagle;
    public GameObject mp5a4;

	// Use this for initialization
	void Start () {
        PlayerPrefs.SetInt("Fire", 0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnClick()
    {
        PlayerPrefs.SetInt("Fire", 1);
    }
}
