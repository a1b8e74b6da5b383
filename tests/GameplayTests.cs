/*
 * Load sets the given prefs and loads a scene; each test then drives it through typed commands and
 * checks active objects, labels, animation names and the spawning and scoring counters. All tests
 * share static state, so prefs a test does not set keep values left by earlier ones, as the Animal
 * pref in the pause test does. A shot kills only some of the time, so some tests reload up to 50
 * times until they see the outcome they need.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static Game;

public class GameplayTests
{
	/// <summary>
	/// Get also reaches hidden objects, so a label reads even while its panel is inactive.
	/// </summary>
	static string Label(string name) { return Get(name).GetComponent<UILabel>().text; }

	/// <summary>
	/// Shows uses Find, which sees active objects only, so hidden controls count as gone.
	/// </summary>
	static bool ControlsHidden() { return !Shows("GamePlayUI") && !Shows("Joystick") && !Shows("WeaponManager"); }

	[Fact]
	public void The_chosen_animal_appears_at_every_spawn_point_facing_one_of_three_ways()
	{
		// Animal 1 in Desert picks the second of that area's names, and five clones stand at the
		// spawn points in order.
		Load("Desert", ("Animal", 1), ("kill", 1));
		GameObject[] animals = Animals();
		Assert.All(animals, a => Assert.Equal("RHINOCEROS(Clone)", a.name));
		Assert.Equal(Enumerable.Range(1, 5).Select(i => Get("SpawnPoint" + i).transform.position), animals.Select(a => a.transform.position));
		Quaternion[] directions = { Quaternion.Euler(new Vector3(0, 0, 0)), Quaternion.Euler(new Vector3(0, 90, 0)), Quaternion.Euler(new Vector3(0, -90, 0)) };
		// Rotations are compared exactly with the same Euler values the scene hands to spawning.
		Assert.All(animals, a => Assert.Contains(a.transform.rotation, directions));
	}

	[Fact]
	public void The_HUD_shows_the_target_and_the_score()
	{
		Load("Snow", ("Animal", 0), ("kill", 3));
		Assert.Equal("Kill 3 Animal, To Pass This Mission.", Label("CenterText"));
		Assert.Equal("0/3", Label("Score"));
	}

	[Fact]
	public void The_chosen_gun_shows_Fire_shoots_and_Zoom_toggles_the_view()
	{
		Load("Valley", ("Weapon", 2), ("kill", 1));
		Assert.Equal(new[] { "GUN_3" }, Scenes.GunNames.Where(Shows));
		// Aiming at (0, 0, -10) turns the gun about y by 180 degrees, so the bullet flies toward
		// -z; at 100 units a second, 25 frames of 0.02 s carry it about 50 units.
		Run("aim 0 0 -10", "tap Fire");
		GameObject bullet = GameObject.Find("Bullet(Clone)");
		Run("wait 0.5");
		Assert.InRange(bullet.transform.position.z, -52, -48);
		// Lifetime is 2 s from the bullet's Start, so two more seconds remove it.
		Run("wait 2");
		Assert.False(Shows("Bullet(Clone)"));
		Run("tap Zoom");
		// Zoom toggles between WeaponManager's zoomView of 20 and normalView of 60.
		Assert.Equal(20, Camera.main.fieldOfView);
		Run("tap Zoom");
		Assert.Equal(60, Camera.main.fieldOfView);
	}

	[Theory]
	[InlineData("Snow", "Player")]
	[InlineData("Desert", "Player")]
	[InlineData("Valley", "EndPoint")]
	public void A_hit_kills_six_times_in_eleven_else_the_animal_charges_or_flees(string scene, string goal)
	{
		bool killed = false, missed = false;
		for (int i = 0; i < 50 && !(killed && missed); i++)
		{
			Load(scene, ("Animal", 0), ("kill", 1));
			// The third clone, from the middle spawn point.
			GameObject animal = Animals()[2];
			if (Shoot(animal))
			{
				killed = true;
				// One more frame lets the score label show the kill.
				Run("wait 0.02");
				Assert.Equal("1/1", Label("Score"));
				Assert.EndsWith("death", animal.GetComponent<Animation>().playing, StringComparison.OrdinalIgnoreCase);
				// A second shot at the dying animal must not count again.
				Shoot(animal);
				Assert.Equal(1, Score().killed);
			}
			else
			{
				missed = true;
				// The goal is the Player for charging animals and the EndPoint for fleeing ones;
				// half a second must bring the animal more than a unit nearer.
				float before = Vector3.Distance(animal.transform.position, Get(goal).transform.position);
				Run("wait 0.5");
				Assert.Matches("^(run|galop)$", animal.GetComponent<Animation>().playing);
				Assert.True(Vector3.Distance(animal.transform.position, Get(goal).transform.position) < before - 1);
			}
		}
		Assert.True(killed && missed);
	}

	[Fact]
	public void Walking_animals_pass_a_destination_and_each_reaching_the_end_point_counts_once()
	{
		// Animal 2 in Snow is FOX; every clone must pass within 2.5 of a destination in up to 1500
		// frames, 30 s.
		Load("Snow", ("Animal", 2), ("kill", 1));
		GameObject[] animals = Animals();
		Vector3[] destinations = { Get("Destination1").transform.position, Get("Destination2").transform.position };
		float[] nearest = animals.Select(a => float.MaxValue).ToArray();
		for (int i = 0; i < 1500 && !Shows("Failed"); i++)
		{
			Run("wait 0.02");
			for (int j = 0; j < animals.Length; j++)
			{
				nearest[j] = Math.Min(nearest[j], destinations.Min(d => Vector3.Distance(d, animals[j].transform.position)));
			}
		}
		Assert.All(nearest, d => Assert.True(d < 2.5f));
		Run("wait 1");
		Assert.Equal(5, Get("GeneralScripts").GetComponent<AnimalSpwaning>().animalReturened);
	}

	[Fact]
	public void Killing_the_target_shows_Passed_three_seconds_later_and_FinalPassed_at_five()
	{
		Load("Desert", ("Animal", 0), ("kill", 1));
		// After the kill, 2.9 s shows no Passed; 0.2 s more, 3.1 s in all, shows it.
		Kill(Animals()[0]);
		Run("wait 2.9");
		Assert.False(Shows("Passed"));
		Run("wait 0.2");
		Assert.True(Shows("Passed") && ControlsHidden());
		Assert.Equal(0, Time.timeScale);

		// Load keeps Animal 0 from above; killing all five against a target of 5 shows FinalPassed
		// instead.
		Load("Desert", ("kill", 5));
		foreach (GameObject animal in Animals()) Kill(animal);
		Run("wait 3.1");
		Assert.True(Shows("FinalPassed") && !Shows("Passed"));
	}

	[Fact]
	public void A_charging_animal_that_reaches_the_player_fails_the_mission()
	{
		GameObject animal = null;
		for (int i = 0; i < 50 && animal == null; i++)
		{
			// Reloads until a shot misses, leaving a live animal that charges.
			Load("Desert", ("Animal", 1), ("kill", 1));
			if (!Shoot(Animals()[2])) animal = Animals()[2];
		}
		string output = "";
		for (int i = 0; i < 500 && !Shows("BloodGUI"); i++) output += Run("wait 0.02");
		Assert.Equal("simpleAttack", animal.GetComponent<Animation>().playing);
		Assert.DoesNotContain(animal, Engine.scene);
		Assert.True(ControlsHidden());
		// Failed must appear between 1.2 and 1.3 s after BloodGUI, with FailSound played exactly
		// once.
		output += Run("wait 1.2");
		Assert.False(Shows("Failed"));
		output += Run("wait 0.1");
		Assert.True(Shows("Failed"));
		Assert.Equal(0, Time.timeScale);
		Assert.Single(Regex.Matches(output, "PlayOneShot FailSound"));
	}

	[Fact]
	public void More_than_five_less_target_animals_getting_away_fail_the_mission()
	{
		Load("Snow", ("Animal", 0), ("kill", 3));
		AnimalSpwaning spawning = Get("GeneralScripts").GetComponent<AnimalSpwaning>();
		for (int i = 0; i < 1500 && !Shows("Failed"); i++)
		{
			Run("wait 0.02");
			// With a target of 3 among five animals, 5 - 3 = 2 may get away without Failed.
			Assert.False(spawning.animalReturened <= 2 && Shows("Failed"));
		}
		Assert.True(Shows("Failed") && ControlsHidden());
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void Pause_stops_the_game_and_Resume_goes_on()
	{
		Load("Valley", ("kill", 1));
		Run("tap Pause");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shows("PauseGUI") && ControlsHidden());
		Run("tap Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.True(!Shows("PauseGUI") && Shows("GamePlayUI") && Shows("Joystick") && Shows("WeaponManager"));
	}

	[Fact]
	public void After_a_mission_Next_Replay_Menu_and_Escape_go_on()
	{
		Load("Desert", ("Animal", 0), ("kill", 1));
		Kill(Animals()[0]);
		// Next raises the target to 2, and the score restarts at 0/2.
		Run("wait 3.1", "tap Next");
		Assert.Equal(2, PlayerPrefs.GetInt("kill"));
		Assert.Equal("0/2", Label("Score"));
		Kill(Animals()[0]);
		Kill(Animals()[1]);
		Run("wait 3.1", "tap Menu");
		Assert.Equal("Missions", Application.loadedLevelName);

		Load("Snow", ("Area", 1), ("kill", 5));
		for (int i = 0; i < 100 && !Shows("Failed"); i++) Run("wait 0.5");
		// Replay reloads Snow with the target of 5 kept; Escape then leads to AnimalSelection.
		Run("tap Replay");
		Assert.Equal("Snow", Application.loadedLevelName);
		Assert.Equal(5, PlayerPrefs.GetInt("kill"));
		Assert.False(Shows("Failed"));
		Run("key Escape");
		Assert.Equal("AnimalSelection", Application.loadedLevelName);
	}
}
