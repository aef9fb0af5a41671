// The host's side of the Unity stand-in, used by example/ and the tests: scenes registered by name in
// build order, prefabs, loading, the frame loop, and the input a player gives (pointer, touches, keys,
// typed text), with what the game showed back (GUI items, opened URL, quit).
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class Player
{
	internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();

	// Exceptions thrown by game code; Unity logs them and goes on, and so does the host.
	public static readonly List<string> Errors = new List<string>();

	// Where Debug.Log and print write, as Unity writes its player log.
	public static TextWriter Log = Console.Out;

	// The file that PlayerPrefs keeps its values in.
	public static string PrefsPath = Path.Combine(Path.GetTempPath(), "playerprefs.json");

	public static RuntimePlatform Platform { get { return Application.platform; } set { Application.platform = value; } }
	public static List<GuiItem> Gui { get { return GUI.lastDrawn; } }
	public static string LastUrl { get { return Application.openedUrl; } }
	public static bool Quit { get { return Application.quit; } }

	public static void Scene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }
	public static void Load(string name) { UnityEngine.Scene.Load(name); }

	// Objects made inside build get their Awake and OnEnable once it is done, as in a scene load.
	public static void Build(Action build) { UnityEngine.Scene.Batch(build); }

	// A prefab lives outside the scene: no lifecycle, not found by Find; it is used through Instantiate.
	public static GameObject Prefab(GameObject root)
	{
		foreach (GameObject go in UnityEngine.Scene.Tree(root)) { go.prefab = true; UnityEngine.Scene.objects.Remove(go); }
		return root;
	}

	public static IEnumerable<GameObject> Objects { get { return UnityEngine.Scene.objects.ToArray(); } }

	public static void Frame()
	{
		UnityEngine.Scene.Frame();
		Input.down = Input.up = false;
		Input.touches.Clear();
		Input.keys.Clear();
		Input.typed = "";
	}

	public static void Run(float seconds)
	{
		for (int i = 0; i < seconds / Time.frame; i++) Frame();
	}

	public static void Press(Vector2 screen) { Input.pointer = screen; Input.held = Input.down = true; Frame(); }
	public static void Move(Vector2 screen) { Input.pointer = screen; Frame(); }
	public static void Release(Vector2 screen) { Input.pointer = screen; Input.held = false; Input.up = true; Frame(); }
	public static void Tap(Vector2 screen) { Press(screen); Release(screen); }

	public static void Drag(Vector2 from, Vector2 to, int steps = 10)
	{
		Press(from);
		for (int i = 1; i <= steps; i++) Move(from + (to - from) * ((float)i / steps));
		Release(to);
	}

	// Where an object is on the screen, through the given camera or Camera.main.
	public static Vector2 ScreenOf(GameObject go, Camera camera = null)
	{
		return (camera ?? Camera.main).WorldToScreenPoint(go.transform.position);
	}
	public static void Click(GameObject go, Camera camera = null) { Tap(ScreenOf(go, camera)); }

	// One frame with the given touches.
	public static void Touch(params Touch[] touches) { Input.touches.AddRange(touches); Frame(); }

	public static void Key(KeyCode key) { Input.keys.Add(key); Frame(); }
	public static void Type(string text) { Input.typed = text; Frame(); }
}
