using UnityEngine;

/// <summary>
/// Shows the mission goal once in Start and then refreshes the kill counter every frame, for
/// example "2/3", from the GamePlay component on "GeneralScripts".
/// </summary>
public class CenterText : MonoBehaviour {

    public UILabel textL;
    public UILabel score;

    public GamePlay gpScript;

	// Use this for initialization
	void Start () 
    {
        textL = GameObject.FindGameObjectWithTag("CenterText").GetComponent<UILabel>();
        score = GameObject.FindGameObjectWithTag("score").GetComponent<UILabel>();
        gpScript = GameObject.Find("GeneralScripts").GetComponent<GamePlay>();
        textL.text = "Kill " + PlayerPrefs.GetInt("kill") + " Animal, To Pass This Mission.";
	}
	
	// Update is called once per frame
	void Update () {
        score.text = gpScript.killed + "/" + gpScript.targetKill;
	}
}
