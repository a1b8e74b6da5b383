using System;
using UnityEngine;

public class FacebookSharing {

	// Opens Facebook's share page for the game's store page, with the mission reached.
	public void ShareScoreOnFB()
	{
		string text = "I reached mission " + PlayerPrefs.GetInt("kill") + " of the hunt. Can you beat it?";
		Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u="
			+ Uri.EscapeDataString("https://store.example/apps/details?id=com.example.huntinggame")
			+ "&quote=" + Uri.EscapeDataString(text));
	}
}
