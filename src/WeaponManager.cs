using UnityEngine;

public class WeaponManager : MonoBehaviour {

	public GameObject[] guns;
	public GameObject bullet;
	public float zoomView = 20;
	public float normalView = 60;

	void Start () {
		// Shows only the gun saved by SelectButton.
		for (int i = 0; i < guns.Length; i++)
		{
			guns[i].SetActive(i == PlayerPrefs.GetInt("Weapon"));
		}
	}
	
	void Update () {
		// FireButtonScript sets Fire to 1; one bullet leaves the way the weapon faces.
		if (PlayerPrefs.GetInt("Fire") == 1)
		{
			Instantiate(bullet, transform.position, transform.rotation);
			PlayerPrefs.SetInt("Fire", 0);
		}
		Camera.main.fieldOfView = PlayerPrefs.GetInt("Zoom") == 1 ? zoomView : normalView;
	}
}
