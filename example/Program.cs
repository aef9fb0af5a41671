/*
 * Drives the game from a console. Main sends the engine log to a temporary file, registers the
 * scenes, loads the menu and runs one frame before it reads any input. Each line is split into a
 * command word and the rest. Command turns it into Player input and then lets a tenth of a second
 * of frames pass so the game can react. A command that throws is printed after a question mark,
 * and the loop goes on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

// The start: plays Unity's part and no more. It registers the two scenes, loads the first, and reads
// typed commands, one a line, until input ends or the game quits.
public static class Program
{
	public static void Main()
	{
		string log = Path.Combine(Path.GetTempPath(), "example-player.log");
		Player.Log = new StreamWriter(log) { AutoFlush = true };
		Scenes.Register();
		Player.Load("menu");
		// This one frame lets the menu's Start methods run before the first command arrives.
		Player.Frame();
		Console.WriteLine("Game started (its log: " + log + "). Commands: click NAME, tap X Y, drag X1 Y1 X2 Y2, key NAME, type TEXT, wait SECONDS, look");
		string line;
		while (!Player.Quit && (line = Console.ReadLine()) != null)
		{
			// The line is split at the first space only, so "type hello world" passes "hello
			// world" whole as the argument.
			string[] words = line.Trim().Split(' ', 2);
			string arg = words.Length > 1 ? words[1].Trim() : "";
			try { Command(words[0], arg); }
			catch (Exception e) { Console.WriteLine("? " + e.Message); }
		}
		if (Player.Quit) Console.WriteLine("The game quit.");
	}

	static void Command(string command, string arg)
	{
		// Only these three commands take numbers. A missing or unparsable number throws here or at
		// n[i], and Main prints the error.
		float[] n = command == "tap" || command == "drag" || command == "wait" ? arg.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(float.Parse).ToArray() : null;
		switch (command)
		{
			case "click":
				GameObject go = Clickable().FirstOrDefault(c => c.name == arg);
				if (go == null) { Console.WriteLine("No active clickable object named " + arg); return; }
				Player.Click(go, CameraOf(go));
				break;
			case "tap": Player.Tap(new Vector2(n[0], n[1])); break;
			case "drag": Player.Drag(new Vector2(n[0], n[1]), new Vector2(n[2], n[3])); break;
			case "key": Player.Key((KeyCode)Enum.Parse(typeof(KeyCode), arg, true)); break;
			case "type": Player.Type(arg); break;
			// Waiting already runs frames, so the shared 0.1 s at the end is skipped.
			case "wait": Player.Run(n[0]); return;
			case "look": Look(); return;
			case "": return;
			default: Console.WriteLine("Unknown command " + command); return;
		}
		Player.Run(0.1f);
	}

	static Camera CameraOf(GameObject go)
	{
		OT_button button = go.GetComponent<OT_button>();
		// Only OT_button carries a GUI camera; a null camera makes ScreenOf fall back to
		// Camera.main.
		return button != null ? button.GUICAMERA : null;
	}

	static IEnumerable<GameObject> Clickable()
	{
		return Player.Objects.Where(go => go.activeInHierarchy && (go.GetComponent<OT_button>() || go.GetComponent<Sprite_Button>() || go.GetComponent<click_controler>()));
	}

	static void Look()
	{
		Console.WriteLine("scene " + Application.loadedLevelName + ", time " + Time.time.ToString("0.0") + " s");
		foreach (string side in new[] { "defender", "hostile" })
			Console.WriteLine("  " + side + "s: " + string.Join(", ", GameObject.FindGameObjectsWithTag(side).Select(go => go.name + " " + At(Player.ScreenOf(go)))));
		foreach (OTTextSprite text in UnityEngine.Object.FindObjectsOfType(typeof(OTTextSprite)))
			Console.WriteLine("  text " + text.name + ": " + text.text);
		foreach (AudioSource source in UnityEngine.Object.FindObjectsOfType(typeof(AudioSource)))
			if (source.isPlaying && source.clip != null) Console.WriteLine("  playing " + source.clip.name);
		foreach (GuiItem item in Player.Gui)
			Console.WriteLine("  gui " + item);
		// An object is listed only when its screen point lies within Screen.width by
		// Screen.height.
		Console.WriteLine("  clickable: " + string.Join(", ", Clickable().Select(go => new { go.name, at = Player.ScreenOf(go, CameraOf(go)) })
			.Where(c => c.at.x >= 0 && c.at.x < Screen.width && c.at.y >= 0 && c.at.y < Screen.height)
			.Select(c => c.name + " " + At(c.at))));
	}

	static string At(Vector2 screen) { return "@" + Mathf.Floor(screen.x) + "," + Mathf.Floor(screen.y); }
}
