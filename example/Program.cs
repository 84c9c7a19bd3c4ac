using System;
using System.IO;
using System.Linq;
using UnityEngine;

// Loads the title scene, shows its first frame, and runs the input commands, one a line, until the input ends or the game quits.
public static class Program {
	public static void Main() {
		Start();
		Run(Console.In);
	}

	public static void Start() {
		Scenes.Register();
		Host.quit = false;
		Host.Load("TileScene");
		Host.Frame();
	}

	public static void Run(TextReader input) {
		string line;
		while (!Host.quit && (line = input.ReadLine()) != null) {
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length > 0) Do(words);
		}
	}

	static void Do(string[] words) {
		switch (words[0]) {
			case "frames":
				for (int i = int.Parse(words[1]); i > 0 && !Host.quit; i--) Host.Frame();
				break;
			case "press":
				Input.Press(Enum.Parse<KeyCode>(words[1]));
				break;
			case "release":
				Input.held.Remove(Enum.Parse<KeyCode>(words[1]));
				break;
			case "point":
				Point(new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0));
				break;
			case "click":
				if (words.Length > 1) {
					var target = Host.scene.FirstOrDefault(g => g.name == words[1]);
					if (target == null) {
						Console.WriteLine("no object " + words[1]);
						break;
					}
					Point(target.transform.position);
				}
				Input.mouseDown = true;
				break;
			case "state":
				Console.WriteLine("scene " + Host.sceneName);
				foreach (var name in Host.scene.GroupBy(g => g.name))
					Console.WriteLine($"{name.Key} x{name.Count()} {name.First().transform.position}");
				Console.WriteLine("BUILD " + GeneralScript.BUILD);
				break;
			default:
				Console.WriteLine("unknown command " + words[0]);
				break;
		}
	}

	// Puts the mouse over the world point, as the main camera sees it now.
	static void Point(Vector3 world) => Input.mousePosition = Camera.main.WorldToScreenPoint(world);
}
