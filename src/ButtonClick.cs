using UnityEngine;

/// <summary>
/// Routes menu button presses to selection and scene changes by checking the pressed object's name.
/// The menu runs area, then animal, then weapon: StartButton stores the chosen area,
/// SelectAnimalButton stores the animal, and SelectButton stores the weapon and loads the level for
/// the stored area. The three selector components are looked up on the "GeneralScript" object in
/// Start, so every handler depends on that object existing in the scene.
/// </summary>
public class ButtonClick : MonoBehaviour {

    public GameObject titleImage1;
    public GameObject titleImage2;
    public GameObject titleImage3;

    public GameObject label1;
    public GameObject label2;
    public GameObject label3;

    public GeneralScript gs;
    public WeaponSelection ws;
    public AnimalSelection AS;
	// Use this for initialization
	void Start () 
    {
        gs = GameObject.Find("GeneralScript").GetComponent<GeneralScript>();
        ws = GameObject.Find("GeneralScript").GetComponent<WeaponSelection>();
        AS = GameObject.Find("GeneralScript").GetComponent<AnimalSelection>();
	}
	
	// Update is called once per frame
	void Update () {

	}
    /// <summary>
    /// Cycles the weapon or animal preview. Both selectors wrap around at either end of their
    /// lists.
    /// </summary>
    void OnClick()
    {
        if (this.gameObject.name == "Next")
        {
            ws.ShowNext();
        }
        if (this.gameObject.name == "Previous")
        {
            ws.ShowPrevious();
        }

        if (this.gameObject.name == "AnimalNext")
        {
            AS.ShowNext();
        }
        if (this.gameObject.name == "AnimalPrevious")
        {
            AS.ShowPrevious();
        }
    }
    /// <summary>
    /// Press handler for the area, start and select buttons. Each branch shows an interstitial ad
    /// before it acts.
    /// </summary>
    void OnPress()
    {
        // The three area buttons each show only their own title image and label and set a matching
        // area number from 1 to 3. StartButton later saves that number.
        if (this.gameObject.name == "NorthButton")
        {
            AdMob.showInterstitial();
            titleImage1.SetActive(true);
            titleImage2.SetActive(false);
            titleImage3.SetActive(false);

            label1.SetActive(true);
            label2.SetActive(false);
            label3.SetActive(false);

            gs.value = 1;
        }
        if (this.gameObject.name == "SouthButton")
        {
            AdMob.showInterstitial();
            titleImage1.SetActive(false);
            titleImage2.SetActive(true);
            titleImage3.SetActive(false);

            label1.SetActive(false);
            label2.SetActive(true);
            label3.SetActive(false);

            gs.value = 2;
        }
        if (this.gameObject.name == "WestButton")
        {
            AdMob.showInterstitial();
            titleImage1.SetActive(false);
            titleImage2.SetActive(false);
            titleImage3.SetActive(true);

            label1.SetActive(false);
            label2.SetActive(false);
            label3.SetActive(true);

            gs.value = 3;
        }

        if (this.gameObject.name == "StartButton")
        {
            AdMob.showInterstitial();
            print(gs.value);
            // If no area button was pressed, the saved area is gs.value's default, which
            // GeneralScript declares as 3.
            PlayerPrefs.SetInt("Area", gs.value);
            Application.LoadLevel("AnimalSelection");
        }
        if (this.gameObject.name == "SelectButton")
        {
            AdMob.showInterstitial();
            print(ws._currentID);
            PlayerPrefs.SetInt("Weapon", ws._currentID);
            // Only areas 1, 2 and 3 map to a level (Snow, Desert and Valley). Any other stored
            // value loads nothing, so the selection scene stays open.
            if (PlayerPrefs.GetInt("Area") == 1) 
            {
                Application.LoadLevel("Snow");
            }
            if (PlayerPrefs.GetInt("Area") == 2) 
            {
                Application.LoadLevel("Desert");
            }
            if (PlayerPrefs.GetInt("Area") == 3) 
            {
                Application.LoadLevel("Valley");
            }
        }
        if (this.gameObject.name == "SelectAnimalButton")
        {
            AdMob.showInterstitial();
            print(AS._currentID);
            PlayerPrefs.SetInt("Animal", AS._currentID);
            Application.LoadLevel("WeaponSelection");
        }
    }
}
