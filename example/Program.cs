// The example host: it does the engine's part. It builds the objects each scene needs, runs
// frames, and takes typed commands from standard input, one a line: tap NAME, key Escape,
// wait SECONDS, aim X Y Z. After each command it prints the loaded scene's active objects.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	static Program()
	{
		Engine.levels = Scenes.Levels;
	}

	public static void Main()
	{
		Application.LoadLevel("Splash");
		Frame();
		Print();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Run(line);
		}
	}

	public static void Run(string command)
	{
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float[] numbers = Array.ConvertAll(words, w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : float.NaN);
		if (words.Length == 2 && words[0] == "tap")
		{
			Frame(() => Tap(words[1]));
		}
		else if (words.Length == 2 && words[0] == "key" && Enum.TryParse(words[1], out Engine.pressed))
		{
			Frame();
		}
		else if (words.Length == 2 && words[0] == "wait" && numbers[1] >= 0)
		{
			for (int i = 0; i < Math.Max(1, Math.Round(numbers[1] / Engine.step)); i++) Frame();
		}
		else if (words.Length == 4 && words[0] == "aim" && !float.IsNaN(numbers[1] + numbers[2] + numbers[3])
			&& GameObject.FindGameObjectWithTag("WeaponManager") is GameObject weapon)
		{
			weapon.transform.LookAt(new Transform { position = new Vector3(numbers[1], numbers[2], numbers[3]) });
			Frame();
		}
		else
		{
			Console.WriteLine("unknown command, or no weapon to aim: " + command);
			return;
		}
		Print();
	}

	// A frame, and the loaded level's first frame where the frame loaded one.
	static void Frame(Action input = null)
	{
		if (Engine.Frame(input)) Engine.Frame();
	}

	// A tap as NGUI delivers it: OnPress, then OnClick.
	static void Tap(string name)
	{
		GameObject button = GameObject.Find(name);
		if (button == null)
		{
			Console.WriteLine("no active object named " + name);
			return;
		}
		button.SendMessage("OnPress");
		button.SendMessage("OnClick");
	}

	static void Print()
	{
		Console.WriteLine("[" + Application.loadedLevelName + "]");
		foreach (GameObject g in Engine.Active())
		{
			string line = "  " + g.name + " " + g.transform.position;
			UILabel label = g.GetComponent<UILabel>();
			Animation animation = g.GetComponent<Animation>();
			Camera camera = g.GetComponent<Camera>();
			if (label != null) line += " \"" + label.text + "\"";
			if (animation?.playing != null) line += " playing " + animation.playing;
			if (camera != null) line += " rect " + camera.rect + " fov " + camera.fieldOfView;
			if (g.GetComponent<AudioSource>()?.enabled == false) line += " muted";
			Console.WriteLine(line);
		}
	}
}
