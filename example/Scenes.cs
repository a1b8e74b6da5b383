// The game's scenes as the engine would load them: each holds only the objects that its
// scripts look up or are handed, wired as the scene wires them.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Build order: LoadLevel(int) indexes this array and LoadLevel(string) searches its names.
	/// Each build is wrapped so a Music object with AudioSource and MusicOff is made first in every
	/// scene, before that scene's own objects.
	/// </summary>
	public static readonly (string name, Action build)[] Levels = new (string, Action)[]
	{
		("Splash", Splash), ("Missions", Missions), ("AnimalSelection", Animals), ("WeaponSelection", Weapons),
		("Snow", () => Hunt(1)), ("Desert", () => Hunt(2)), ("Valley", () => Hunt(3)),
	}.Select(l => (l.Item1, (Action)(() => { Music(); l.Item2(); }))).ToArray();

	// Three animals an area: North, South, West.
	public static readonly string[] AnimalNames =
	{
		"BEAR", "STANDARD_WOLF", "FOX", "LION", "RHINOCEROS", "DESERT_ANIMAL_3", "ZEBRA", "VALLEY_ANIMAL_2", "VALLEY_ANIMAL_3",
	};

	/// <summary>
	/// The order is the saved Weapon index: WeaponManager.Start shows guns[i] only where i equals
	/// it, so Weapon 2 shows GUN_3 alone.
	/// </summary>
	public static readonly string[] GunNames = { "STW-25", "GUN_2", "GUN_3", "GUN_4" };

	static GameObject Make(string name, GameObject parent = null, string tag = "Untagged", bool active = true)
	{
		// The GameObject constructor adds the object to Engine.scene, so Make belongs inside a
		// level's build, which the frame runs after clearing the old scene.
		GameObject g = new GameObject(name) { tag = tag, activeSelf = active };
		// Only the transform link is set; an object under an inactive parent is not
		// activeInHierarchy, so Find and the frame skip it.
		g.transform.parent = parent?.transform;
		return g;
	}

	static GameObject At(string name, float x, float y, float z, string tag = "Untagged")
	{
		GameObject g = Make(name, null, tag);
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	static void Music()
	{
		GameObject music = Make("Music");
		music.AddComponent<AudioSource>();
		music.AddComponent<MusicOff>();
	}

	static void Splash()
	{
		// QuitUI starts inactive, which hides its Yes and No children too.
		GameObject ui = Make("UI"), quitUI = Make("QuitUI", active: false);
		// Order matters: index 1 is SoundOff and index 2 is SoundOn, which the loop below hands to
		// every button, Yes and No included.
		GameObject[] buttons = new[] { "Play", "SoundOff", "SoundOn", "RateUs", "Share", "MoreGames" }.Select(n => Make(n, ui))
			.Concat(new[] { "Yes", "No" }.Select(n => Make(n, quitUI))).ToArray();
		foreach (GameObject button in buttons)
		{
			SplashButtonsClick click = button.AddComponent<SplashButtonsClick>();
			click.sOn = buttons[2];
			click.sOff = buttons[1];
		}
		QuitScript quit = Make("QuitScript").AddComponent<QuitScript>();
		quit.ui = ui;
		quit.quitUI = quitUI;
	}

	static ButtonClick[] Buttons(params string[] names)
	{
		// Each button is a root object with its own ButtonClick; only Missions uses the returned
		// array.
		return names.Select(n => Make(n).AddComponent<ButtonClick>()).ToArray();
	}

	static void Missions()
	{
		Make("GeneralScript").AddComponent<GeneralScript>();
		// Only the West title and label start active; all four buttons share these six references.
		GameObject[] titles = { Make("NorthTitle", active: false), Make("SouthTitle", active: false), Make("WestTitle") };
		GameObject[] labels = { Make("NorthLabel", active: false), Make("SouthLabel", active: false), Make("WestLabel") };
		foreach (ButtonClick b in Buttons("NorthButton", "SouthButton", "WestButton", "StartButton"))
		{
			(b.titleImage1, b.titleImage2, b.titleImage3) = (titles[0], titles[1], titles[2]);
			(b.label1, b.label2, b.label3) = (labels[0], labels[1], labels[2]);
		}
	}

	static void Animals()
	{
		AnimalSelection selection = Make("GeneralScript").AddComponent<AnimalSelection>();
		// All nine animals start inactive, each with AnimalRotation, and fill animal1 to animal9
		// in AnimalNames order.
		GameObject[] a = AnimalNames.Select(n => Make(n, active: false)).ToArray();
		foreach (GameObject animal in a) animal.AddComponent<AnimalRotation>();
		(selection.animal1, selection.animal2, selection.animal3) = (a[0], a[1], a[2]);
		(selection.animal4, selection.animal5, selection.animal6) = (a[3], a[4], a[5]);
		(selection.animal7, selection.animal8, selection.animal9) = (a[6], a[7], a[8]);
		Buttons("AnimalNext", "AnimalPrevious", "SelectAnimalButton");
	}

	static void Weapons()
	{
		WeaponSelection selection = Make("GeneralScript").AddComponent<WeaponSelection>();
		GameObject[] guns = GunNames.Select(n => Make(n)).ToArray();
		foreach (GameObject gun in guns) gun.AddComponent<Rotation>();
		(selection.gun1, selection.gun2, selection.gun3, selection.gun4) = (guns[0], guns[1], guns[2], guns[3]);
		Buttons("Next", "Previous", "SelectButton");
		// Tagged MainCamera so that Camera.main finds it.
		Make("Main Camera", tag: "MainCamera").AddComponent<Camera>();
		GameObject preview = Make("PreviewCamera");
		preview.AddComponent<Camera>();
		UIViewport viewport = preview.AddComponent<UIViewport>();
		viewport.topLeft = At("TopLeft", -2, 1, 0).transform;
		viewport.bottomRight = At("BottomRight", 2, -1, 0).transform;
	}

	// Snow, Desert and Valley: area 1, 2, 3, each with its area's three animals.
	static void Hunt(int area)
	{
		// The charging-animal tests measure distances to this Player at the origin.
		At("Player", 0, 0, 0, "Player");
		GameObject weapons = At("WeaponManager", 0, 0, 0, "WeaponManager");
		WeaponManager manager = weapons.AddComponent<WeaponManager>();
		// The guns are children of WeaponManager, so hiding WeaponManager hides them too.
		manager.guns = GunNames.Select(n => Make(n, weapons)).ToArray();
		// Engine.Prefab takes Bullet out of the scene, so it is never updated or found, only
		// cloned; Instantiate copies its Collider and Bullet onto each clone.
		manager.bullet = Engine.Prefab(Make("Bullet", tag: "Bullet"));
		// With an animal's radius of 2, a bullet triggers once the two centres are closer than
		// 2.5.
		manager.bullet.AddComponent<Collider>().radius = 0.5f;
		manager.bullet.AddComponent<Bullet>();
		Make("Main Camera", tag: "MainCamera").AddComponent<Camera>();
		Make("CenterText", tag: "CenterText").AddComponent<UILabel>();
		Make("Score", tag: "score").AddComponent<UILabel>();

		// Only GamePlayUI and Joystick start shown; the overlay panels wait inactive.
		GameObject ui = Make("GamePlayUI"), joystick = Make("Joystick"), blood = Make("BloodGUI", active: false);
		GameObject pause = Make("PauseGUI", active: false), passed = Make("Passed", active: false);
		GameObject finalPassed = Make("FinalPassed", active: false), failed = Make("Failed", active: false);
		// Fire, Zoom and Pause are children of GamePlayUI, so they cannot be tapped while it is
		// hidden; Resume, under PauseGUI, only while that panel shows.
		Make("Fire", ui).AddComponent<FireButtonScript>();
		Make("Zoom", ui).AddComponent<ZoomButtonScript>();
		PauseScript pauseScript = Make("Pause", ui).AddComponent<PauseScript>();
		(pauseScript.mainGUI, pauseScript.joyStick, pauseScript.pauseGUI) = (ui, joystick, pause);
		ResumeScript resume = Make("Resume", pause).AddComponent<ResumeScript>();
		(resume.mainGUI, resume.WeaponManager, resume.joyStick, resume.pauseGUI) = (ui, weapons, joystick, pause);
		// Next and Menu repeat across panels; a tap finds the first active object of that name, so
		// it reaches the copy on a shown panel.
		foreach ((string name, GameObject panel) in new[] { ("Next", passed), ("Menu", passed), ("Menu", finalPassed), ("Replay", failed), ("Menu", failed) })
		{
			Make(name, panel).AddComponent<GamePlayButtonsClickScript>();
		}

		Transform[] destinations = { At("Destination1", -5, 0, 30).transform, At("Destination2", 5, 0, 30).transform };
		Transform endPoint = At("EndPoint", 0, 0, 40).transform;
		// Area n takes names 3n-3 to 3n-1: area 2 skips three and takes LION, RHINOCEROS and
		// DESERT_ANIMAL_3. They are prefabs, so only their clones appear.
		GameObject[] animals = AnimalNames.Skip(3 * area - 3).Take(3).Select(n => Engine.Prefab(Make(n))).ToArray();
		foreach (GameObject animal in animals)
		{
			animal.AddComponent<Animation>();
			animal.AddComponent<Collider>().radius = 2;
			// The movement script follows the area: Snow gets both destinations, the end point,
			// walk speed 2 and run speed 6; Desert only a run speed of 4; Valley the end point and
			// speed 6.
			if (area == 1)
			{
				AnimalMovement movement = animal.AddComponent<AnimalMovement>();
				(movement.destinations, movement.endPoint, movement.walkSpeed, movement.runSpeed) = (destinations, endPoint, 2, 6);
			}
			if (area == 2) animal.AddComponent<AnimalAttackMovement>().runSpeed = 4;
			if (area == 3)
			{
				ForestAnimalMovement movement = animal.AddComponent<ForestAnimalMovement>();
				(movement.endPoint, movement.speed) = (endPoint, 6);
			}
		}

		GameObject general = Make("GeneralScripts");
		AnimalSpwaning spawning = general.AddComponent<AnimalSpwaning>();
		// Five spawn points along z = 20 at x = 4i - 8, giving -8, -4, 0, 4 and 8.
		spawning.spwanPoints = Enumerable.Range(0, 5).Select(i => At("SpawnPoint" + (i + 1), 4 * i - 8, 0, 20)).ToArray();
		(spawning.animal1, spawning.animal2, spawning.animal3) = (animals[0], animals[1], animals[2]);
		// Three facings: straight ahead and turned 90 degrees each way about y.
		spawning.animalDirections = new[] { new Vector3(0, 0, 0), new Vector3(0, 90, 0), new Vector3(0, -90, 0) };
		(spawning.failed, spawning.GamePlayUI, spawning.joystick) = (failed, ui, joystick);
		GamePlay gamePlay = general.AddComponent<GamePlay>();
		(gamePlay.passed, gamePlay.finalPassed, gamePlay.failed) = (passed, finalPassed, failed);
		(gamePlay.GamePlayUI, gamePlay.joystick, gamePlay.bloodGUI) = (ui, joystick, blood);
		// An AudioSource sits beside GamePlay, which is handed the FailSound clip.
		general.AddComponent<AudioSource>();
		gamePlay.sound = new AudioClip { name = "FailSound" };
		general.AddComponent<CenterText>();
	}
}
