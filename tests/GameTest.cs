using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game runs in one world for all tests, as in one play session: each test starts from a fresh
// game state in an empty scene, and fails if game code threw.
public abstract class GameTest : IDisposable
{
	static GameTest()
	{
		Player.Log = TextWriter.Null;
		Player.PrefsPath = Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid() + ".json");
		Scenes.Register();
		Player.Scene("empty", () =>
		{
			GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
			camera.transform.position = new Vector3(0, 0, -10);
			camera.AddComponent<Camera>();
		});
	}

	protected GameTest()
	{
		Fresh();
		Player.Errors.Clear();
	}

	// A fresh game state in an empty scene.
	protected static void Fresh()
	{
		UnityEngine.Random.seed = 7;
		Time.timeScale = 1;
		_game_variablesB.titlescreen = true;
		_game_variablesB.battlerunning = _game_variablesB.battlelevel = false;
		_game_variablesB.tutorialstep = 0;
		_game_variablesB.crystals = 100;
		PlayerPrefs.DeleteAll();
		_game_variablesB.newGame();
		GameObject map = GameObject.FindGameObjectWithTag("campaignMap");
		if (map) UnityEngine.Object.Destroy(map);
		Player.Load("empty");
	}

	public void Dispose() { Assert.Empty(Player.Errors); }

	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static T Get<T>(string name) where T : Component { return Find(name).GetComponent<T>(); }
	protected static string Text(string name) { return Get<OTTextSprite>(name).text; }

	protected static void Click(string name)
	{
		GameObject go = Find(name);
		OT_button button = go.GetComponent<OT_button>();
		Player.Click(go, button ? button.GUICAMERA : null);
		Player.Run(0.1f);
	}

	protected static void Menu() { Player.Load("menu"); Player.Frame(); }

	protected static void NewGame()
	{
		Menu();
		Player.Tap(new Vector2(5, 5));
		Click("New Game");
		Player.Run(0.2f);
	}

	protected static GameObject ActivePoint() { return Player.Objects.First(go => go.name.EndsWith(" attack") && go.activeInHierarchy); }

	protected static void Battle()
	{
		NewGame();
		Click(ActivePoint().name);
		Click("Attack");
		Player.Run(0.5f);
	}

	// Objects made in a test: their Awake and OnEnable come once all is wired, as in a scene.
	protected static GameObject Make(string name, Action<GameObject> wire, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = null;
		Player.Build(() =>
		{
			go = new GameObject(name);
			go.transform.position = new Vector3(x, y, z);
			wire(go);
		});
		return go;
	}
}
