// Drives the example's scenes as a player would, and reads what they show.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	static Game()
	{
		Engine.levels = Scenes.Levels;
	}

	// Runs typed commands through the example; returns what they printed.
	public static string Run(params string[] commands)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		foreach (string command in commands) Program.Run(command);
		return output.ToString();
	}

	// Sets the saved values, then loads the scene as SelectButton or a reload would.
	public static void Load(string scene, params (string key, int value)[] prefs)
	{
		foreach ((string key, int value) in prefs) PlayerPrefs.SetInt(key, value);
		Application.LoadLevel(scene);
		Run("wait 0");
		Assert.Equal(scene, Application.loadedLevelName);
	}

	public static bool Shows(string name) { return GameObject.Find(name) != null; }

	// Any object of the loaded scene, shown or hidden.
	public static GameObject Get(string name) { return Engine.scene.First(g => g.name == name); }

	public static GameObject[] Animals() { return Engine.Active().Where(g => g.GetComponent<Animation>() != null).ToArray(); }

	public static GamePlay Score() { return Get("GeneralScripts").GetComponent<GamePlay>(); }

	// Aims at the animal and fires once; waits until the bullet has hit or passed. True on a kill.
	public static bool Shoot(GameObject animal)
	{
		int killed = Score().killed;
		Vector3 p = animal.transform.position;
		Run(FormattableString.Invariant($"aim {p.x} {p.y} {p.z}"), "tap Fire");
		for (int i = 0; i < 15 && Score().killed == killed; i++) Run("wait 0.02");
		return Score().killed > killed;
	}

	// Fires at the animal until it dies.
	public static void Kill(GameObject animal)
	{
		for (int i = 0; i < 30 && !Shoot(animal); i++) { }
	}
}
