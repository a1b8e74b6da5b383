/*
 * Walks the menu scenes through the Load and Run helpers and checks what is shown, what is saved
 * in PlayerPrefs and which scene is loaded after each step. The scenes go Missions,
 * AnimalSelection, WeaponSelection, then an area scene, and Escape steps one scene back.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class MenuTests
{
	[Fact]
	public void Missions_picks_an_area_and_Start_saves_it()
	{
		Load("Splash");
		Assert.Contains("AdMob: banner started", Run("tap Play"));
		Assert.True(Shows("WestTitle") && Shows("WestLabel"));
		Run("tap SouthButton");
		// Where keeps the array's order, so this passes only if the south title and label are
		// shown and the other four are hidden.
		Assert.Equal(new[] { "SouthTitle", "SouthLabel" }, new[] { "NorthTitle", "SouthTitle", "WestTitle", "NorthLabel", "SouthLabel", "WestLabel" }.Where(Shows));
		Run("tap StartButton");
		Assert.Equal(2, PlayerPrefs.GetInt("Area"));
		Assert.Equal("AnimalSelection", Application.loadedLevelName);

		Load("Missions");
		Run("key Escape");
		Assert.Equal("Splash", Application.loadedLevelName);
	}

	[Fact]
	public void Animal_selection_shows_the_area_animals_one_at_a_time_and_saves_the_choice()
	{
		Load("AnimalSelection", ("Area", 1));
		GameObject bear = GameObject.Find("BEAR");
		Assert.Equal(new[] { "BEAR" }, Scenes.AnimalNames.Where(Shows));
		Quaternion before = bear.transform.rotation;
		Run("wait 0.1");
		Assert.NotEqual(before, bear.transform.rotation);
		Run("tap AnimalPrevious");
		// Only one animal is shown at a time, and Previous from BEAR shows FOX.
		Assert.Equal(new[] { "FOX" }, Scenes.AnimalNames.Where(Shows));
		Run("tap AnimalNext");
		Assert.True(Shows("BEAR"));
		Run("tap AnimalNext", "tap SelectAnimalButton");
		Assert.Equal(1, PlayerPrefs.GetInt("Animal"));
		Assert.Equal("WeaponSelection", Application.loadedLevelName);

		Load("AnimalSelection", ("Area", 3));
		Assert.True(Shows("ZEBRA"));
		Run("key Escape");
		Assert.Equal("Missions", Application.loadedLevelName);
	}

	[Fact]
	public void Weapon_selection_spins_wraps_and_opens_the_area_scene()
	{
		Load("WeaponSelection", ("kill", 4), ("Area", 2));
		// The preset kill of 4 reads back as 1, so opening this scene sets kill to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("kill"));
		Run("wait 0.1");
		Quaternion stw = GameObject.Find("STW-25").transform.rotation;
		Assert.True(stw.y != 0 && stw.z == 0);
		Run("tap Previous");
		Assert.Equal(new[] { "GUN_4" }, Scenes.GunNames.Where(Shows));
		Run("wait 0.1");
		Quaternion gun = GameObject.Find("GUN_4").transform.rotation;
		// GUN_4 spins about z while STW-25 spins about y.
		Assert.True(gun.z != 0 && gun.y == 0);
		Run("tap Next");
		Assert.True(Shows("STW-25"));
		Run("tap Previous", "tap SelectButton");
		// Previous from STW-25 reaches GUN_4, which is saved as weapon 3, and area 2 opens Desert.
		Assert.Equal(3, PlayerPrefs.GetInt("Weapon"));
		Assert.Equal("Desert", Application.loadedLevelName);

		Load("WeaponSelection");
		Run("key Escape");
		Assert.Equal("AnimalSelection", Application.loadedLevelName);
	}

	[Fact]
	public void Viewport_camera_follows_the_markers_screen_area()
	{
		Load("WeaponSelection");
		// With the main camera centred on the origin, the screen spans 16.67 by 10 units, so x
		// from -2 to 2 maps to 0.38 to 0.62 and y from -1 to 1 maps to 0.4 to 0.6.
		Camera preview = GameObject.Find("PreviewCamera").GetComponent<Camera>();
		// Markers at (-2, 1) and (2, -1), seen by a main camera of size 5 on an 800 by 480 screen.
		Assert.Equal(new Rect(0.38f, 0.4f, 0.24f, 0.2f), preview.rect);
		Assert.Equal(0.2f, preview.orthographicSize, 3);
	}
}
