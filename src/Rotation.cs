using UnityEngine;

public class Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (this.gameObject.name == "STW-25")
        {
            transform.Rotate(0, 0.5f, 0);
        }
        else 
        {
            transform.Rotate(0, 0, 0.5f);
        }
	}
}
