/*
 * Checks the menu level and the campaign map: the title and the menu buttons, map generation,
 * point states, attack costs, the HUD and inventory bars, totals and prefs, game over, the
 * tutorial and the window controls. Each test builds its state through Menu or NewGame and then
 * drives it with clicks, taps and direct writes to the static _game_variablesB fields, with frames
 * run in between. Points supplies the active map points that many checks iterate over.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	static map_point_controler[] Points()
	{
		// Keeps only objects that carry a map_point_controler and are active in the hierarchy.
		return Player.Objects.Select(go => go.GetComponent<map_point_controler>()).Where(p => p && p.gameObject.activeInHierarchy).ToArray();
	}

	[Fact]
	public void TitleShowsOnceAndPlayGivesWayToContinueAndRestart()
	{
		Menu();
		Assert.True(Find("Title"));
		Player.Tap(new Vector2(5, 5));
		Assert.Null(Find("Title"));
		Assert.True(Find("New Game"));
		Assert.Null(Find("Continue"));
		Click("New Game");
		// Once a game has started, reloading the menu skips the title and goes straight to the
		// map.
		Menu();
		Assert.Null(Find("Title"));
		Assert.True(Find("Map Screen"));
		Click("Menu");
		Assert.Null(Find("New Game"));
		Assert.True(Find("Continue"));
		Assert.True(Find("Restart"));
	}

	[Fact]
	public void MenusSwitchAndToggle()
	{
		NewGame();
		Click("Shop");
		Assert.True(Find("_Menu_Shop"));
		Click("Shop");
		Assert.Null(Find("_Menu_Shop"));
		Click("Menu");
		Assert.True(Find("Main Menu"));
		Assert.Null(Find("Map Screen"));
		// The target starts inactive so that the click must switch it on; Make wires the button
		// before it wakes.
		GameObject shown = Make("shown", go => go.SetActive(false));
		Make("sprite", go =>
		{
			go.AddComponent<BoxCollider2D>();
			go.AddComponent<Sprite_Button>();
			go.AddComponent<Sprite_buttonSwitchMenus>().turn_on = shown;
		}, 30, 30);
		Click("sprite");
		Assert.True(shown.activeSelf);
	}

	[Fact]
	public void NewGameResetsTheStateAndGeneratesTheMap()
	{
		_game_variablesB.gold = 5;
		_game_variablesB.lives = 1;
		NewGame();
		// The gold of 5 and the 1 life set before NewGame are reset to 1000 and 3.
		Assert.Equal(1000, _game_variablesB.gold);
		Assert.Equal(3, _game_variablesB.lives);
		Assert.Equal(1, _game_variablesB.tutorialstep);
		Vector3 start = Find("StartPoint").transform.position;
		map_point_controler[] points = Points().OrderBy(p => Vector3.Distance(start, p.transform.position)).ToArray();
		// The 17 points, sorted by distance from StartPoint, have difficulties 0 through 16 in
		// order.
		Assert.Equal(Enumerable.Range(0, 17), points.Select(p => p.difficultyLevel));
		// Each point is picked 10 to 15 from the one before it, unless no point is left in that band.
		Transform[] picked = GameObject.FindGameObjectWithTag("campaignMap").GetComponent<_game_generation>().mapPoints;
		Transform[] all = Player.Objects.Where(go => go.GetComponent<map_point_controler>()).Select(go => go.transform).ToArray();
		Vector3 previous = start;
		for (int i = 0; i < 17; i++)
		{
			System.Func<Transform, bool> inBand = t => Vector3.Distance(previous, t.position) > 10 && Vector3.Distance(previous, t.position) < 15;
			// Earlier picks are excluded from the search; picked[i] is still in the set but is
			// itself out of band, so it cannot fail the check.
			if (!inBand(picked[i])) Assert.DoesNotContain(all.Except(picked.Take(i)), t => inBand(t));
			previous = picked[i].position;
		}
		Assert.Equal(new[] { 8 }, points.Where(p => p.miniboss).Select(p => p.difficultyLevel));
		Assert.Equal(new[] { 16 }, points.Where(p => p.boss).Select(p => p.difficultyLevel));
		int chests = points.Count(p => p.chest);
		Assert.InRange(chests, 1, 8);
		Assert.False(points[16].chest);
		// There are two more label objects than there are chests.
		Assert.Equal(chests + 2, GameObject.FindGameObjectsWithTag("labels").Length);
		// In new games of ten seeds, capturing in turn each point within range of a captured one
		// reaches every point, the boss too.
		for (int seed = 1; seed <= 10; seed++)
		{
			Fresh();
			// The seed is set after Fresh, because Fresh resets it to 7.
			UnityEngine.Random.seed = seed;
			NewGame();
			var reached = new System.Collections.Generic.List<Vector3> { start };
			// Each pass adds the first unreached point that lies within its own range of any
			// reached position; the pattern match fails on null and ends the loop.
			while (Points().FirstOrDefault(p => !reached.Contains(p.transform.position) && reached.Any(r => Vector3.Distance(r, p.transform.position) < p.range)) is map_point_controler next)
				reached.Add(next.transform.position);
			// 18 is the start plus all 17 points.
			Assert.Equal(18, reached.Count);
		}
	}

	[Fact]
	public void ContinueReturnsToTheSameCampaignAfterABattle()
	{
		NewGame();
		GameObject map = GameObject.FindGameObjectWithTag("campaignMap");
		// Capturing one point opens its neighbours, and the frame lets the map pick a new active
		// point.
		ActivePoint().transform.parent.tag = "pointCaptured";
		Player.Frame();
		Click(ActivePoint().name);
		Click("Attack");
		// 20 taps on a 5 by 4 grid of screen points, x from 100 to 340 and y from 250 to 430,
		// deploy the whole warrior stock.
		for (int i = 0; i < 20; i++) { Player.Tap(new Vector2(100 + i % 5 * 60, 250 + i / 5 * 60)); Player.Run(0.1f); }
		// The troops fight a while, so the retreat clears them as their strikes play.
		Player.Run(0.83f);
		Click("Retreat");
		Click("Back to Map");
		int gold = _game_variablesB.gold, captured = _game_variablesB.pointsCaptured;
		string warriors = _game_variablesB.inventory_amount["warrior"] + "";
		Click("Menu");
		Click("Continue");
		Assert.True(Find("Map Screen"));
		// Continue brings back the same map object and does not generate a new one.
		Assert.Same(map, GameObject.FindGameObjectWithTag("campaignMap"));
		// The start plus the point tagged by hand makes 2.
		Assert.Equal(2, captured);
		Assert.Equal(captured, _game_variablesB.pointsCaptured);
		Assert.Equal(gold, _game_variablesB.gold);
		// Retreating does not return the deployed warriors to the stock.
		Assert.Equal("0", warriors);
		Assert.Equal(warriors, _game_variablesB.inventory_amount["warrior"] + "");
	}

	[Fact]
	public void RestartReturnsToTheTitleWithoutACampaign()
	{
		NewGame();
		Click("Menu");
		Click("Restart");
		Player.Run(0.6f);
		Assert.True(Find("Title"));
		Assert.Null(GameObject.FindGameObjectWithTag("campaignMap"));
	}

	[Fact]
	public void PointsOpenBesideCapturedOnesAndOfferTheAttackMenu()
	{
		NewGame();
		map_point_controler[] open = Points().Where(p => p.btn_active.activeSelf).ToArray();
		map_point_controler first = open.First();
		Assert.False(first.btn_inactive.activeSelf);
		// Every point that is not open shows its inactive button.
		Assert.Equal(17 - open.Length, Points().Count(p => p.btn_inactive.activeSelf));
		Click(first.btn_active.name);
		Assert.True(Find("Attack Menu"));
		Assert.Same(first.gameObject, _game_variablesB.attackPoint);
		first.tag = "pointCaptured";
		Player.Frame();
		Assert.True(first.btn_captured.activeSelf);
		Assert.False(first.btn_active.activeSelf);
		// A new game counts 1 captured point, so tagging one more gives 2.
		Assert.Equal(2, _game_variablesB.pointsCaptured);
		Assert.Contains(Points(), p => p.btn_active.activeSelf);
	}

	[Fact]
	public void AttackNeedsGoldAndTroopsThenLoadsTheBattle()
	{
		NewGame();
		string point = ActivePoint().name;
		_game_variablesB.gold = 50;
		Click(point);
		Click("Attack");
		// 50 gold is less than the 100 an attack costs at first, so nothing is charged, the menu
		// closes and no battle loads.
		Assert.Equal(50, _game_variablesB.gold);
		Assert.Null(Find("Attack Menu"));
		_game_variablesB.gold = 1000;
		// The inventory also holds ints here; other tests write strings into the same
		// dictionaries.
		_game_variablesB.inventory_amount["warrior"] = 0;
		Click(point);
		Click("Attack");
		Assert.Equal("menu", Application.loadedLevelName);
		_game_variablesB.inventory_amount["warrior"] = 3;
		Click(point);
		Click("Attack");
		Assert.Equal("levelSINGLE", Application.loadedLevelName);
		Assert.Equal(900, _game_variablesB.gold);
		// After the first attack the cost doubles to 200.
		Assert.Equal(200, _game_variablesB.nextAttackCost);
		Assert.True(_game_variablesB.battlerunning);
		Assert.Equal(2, _game_variablesB.tutorialstep);
	}

	[Fact]
	public void HudShowsGoldCrystalsCapacityCostLivesAndLevels()
	{
		NewGame();
		_game_variablesB.gold = 1234;
		_game_variablesB.lives = 2;
		_game_variablesB.inventory_level["warrior"] = "2";
		Click("Shop");
		Assert.Equal("1234", Text("Gold"));
		Assert.Equal("100", Text("Crystals"));
		Assert.Equal("20 / 20", Text("Capacity"));
		Assert.Equal("100", Text("Next Attack Cost"));
		// A "life N" object is shown only for each N up to the current lives, and a star only for
		// each level up to the troop's level.
		Assert.True(Find("life 2"));
		Assert.Null(Find("life 3"));
		Assert.True(Find("warrior star 2"));
		Assert.Null(Find("warrior star 3"));
	}

	[Fact]
	public void InventoryAndLootBarsShowWhatIsHeld()
	{
		NewGame();
		_game_variablesB.inventory_amount["bomb"] = 2;
		Player.Frame();
		// A troop with no stock gets no bar entry; the two held items sit 5 units apart, centred
		// on 0.
		Assert.Null(Find("inventory hero"));
		Assert.Equal(-2.5f, Find("inventory warrior").transform.position.x, 3);
		Assert.Equal(2.5f, Find("inventory bomb").transform.position.x, 3);
		Click(ActivePoint().name);
		Click("Attack");
		Player.Run(0.2f);
		_game_variablesB.loot_gold = 300;
		_game_variablesB.inventory_loot["archer"] = 1;
		Click("Retreat");
		Assert.Equal("300", Text("Loot Gold"));
		Assert.True(Find("loot archer"));
		Assert.Null(Find("loot hero"));
	}

	[Fact]
	public void TotalsFollowTheInventoryAndPrefsKeepCrystals()
	{
		Menu();
		_game_variablesB.inventory_amount["archer"] = "2";
		_game_variablesB.pointsCaptured = 3;
		Player.Frame();
		// With 2 archers added to the 20 warriors, 22 slots are used; 3 captured points give a
		// capacity of 24.
		Assert.Equal(24, _game_variablesB.capacity);
		Assert.Equal(22, _game_variablesB.capacity_used);
		Assert.Equal(22, _game_variablesB.total_items);
		Assert.Equal(1600 + 304, _game_variablesB.goldvalue);
		_game_variablesB variables = Get<_game_variablesB>("_GameVariables");
		PlayerPrefs.DeleteAll();
		_game_variablesB.crystals = 77;
		variables.Start();
		Assert.Equal(1, PlayerPrefs.GetInt("GAMECONTINUED"));
		_game_variablesB.crystals = 5;
		// The second Start reads back the 77 crystals that the first Start saved, which overwrites
		// the 5.
		variables.Start();
		Assert.Equal(77, _game_variablesB.crystals);
	}

	[Fact]
	public void GameEndsWithoutLivesOrGoldAndIsWonWithBothBosses()
	{
		NewGame();
		_game_variablesB.lives = 0;
		Player.Frame();
		Assert.Equal("You Have Been Defeated", Text("Game Over Message"));
		_game_variablesB.lives = 3;
		_game_variablesB.gold = 0;
		_game_variablesB.inventory_amount["warrior"] = 0;
		Player.Run(0.1f);
		// With lives restored, having no gold and no warriors also ends the game, with its own
		// message.
		Assert.Equal("You Are Out Of Gold", Text("Game Over Message"));
		// Capturing the boss and the miniboss points wins the game.
		foreach (map_point_controler p in Points().Where(p => p.boss || p.miniboss)) p.tag = "pointCaptured";
		Player.Run(0.1f);
		Assert.True(Find("Game Won Menu"));
		Click("Play Again");
		Player.Run(0.6f);
		Assert.True(Find("Title"));
	}

	[Fact]
	public void TutorialAdvancesOnlyFromItsCurrentStep()
	{
		NewGame();
		Assert.True(Find("tutorial 1 notice"));
		// Completing step 3 while at step 1 is ignored.
		_game_variablesB.tutorialCompleteStep(3);
		Assert.Equal(1, _game_variablesB.tutorialstep);
		_game_variablesB.tutorialstep = 3;
		Player.Frame();
		Assert.Null(Find("tutorial 1 notice"));
		Click("Next 3");
		Assert.True(Find("tutorial 4 notice"));
		Click("Next 4");
		Click("Shop");
		Assert.True(Find("tutorial 5 notice"));
		Click("sell warrior");
		Assert.Equal(6, _game_variablesB.tutorialstep);
		Make("step done", go => go.AddComponent<tutorial_completeOnActivate>().tutorialStep = 6);
		// The component completes step 6 as Make activates it, which moves the tutorial on to 7.
		Assert.Equal(7, _game_variablesB.tutorialstep);
		_tutorial_controler.step = 0;
		_tutorial_controler.CompleteStep(9);
		// With its step at 0, completing step 9 still moves the controller to step 1.
		Assert.Equal(1, _tutorial_controler.step);
	}

	[Fact]
	public void EscapeQuits()
	{
		Menu();
		Assert.False(Player.Quit);
		Player.Key(KeyCode.Escape);
		Assert.True(Player.Quit);
	}

	[Fact]
	public void FullScreenButtonTogglesAtTheRecordedSize()
	{
		NewGame();
		Click("Menu");
		Click("Full Screen");
		Assert.True(Screen.fullScreen);
		// The full-screen toggle uses a recorded width of 1024.
		Assert.Equal(1024, Screen.width);
		Click("Full Screen");
		Assert.False(Screen.fullScreen);
	}
}
