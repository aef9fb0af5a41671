/*
 * Drives whole battles through simulated taps, clicks and frames and checks the game's state
 * afterwards. Each test opens a battle from a new game (through Battle, or through the map as in
 * the first test), often strips the field down to one building with Alone, then deploys troops
 * with Deploy and lets the game run. Count and Find only see objects that are currently active, so
 * destroyed or hidden objects count as gone.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BattleTests : GameTest
{
	/// <summary>
	/// Matches the exact instance name, so "archer(Clone)" never counts "archer body".
	/// </summary>
	static int Count(string name) { return Player.Objects.Count(go => go.name == name && go.activeInHierarchy); }
	/// <summary>
	/// Converts a world point to a screen point through the main camera and taps there, which
	/// deploys the selected troop at that spot.
	/// </summary>
	static void Deploy(Vector3 at) { Player.Tap(Camera.main.WorldToScreenPoint(at)); }

	// Only the given building from LevelGenerator's prefabs stands, and no garrison is left to come out.
	static Transform Alone(int building, Vector3 at)
	{
		// Zeroing enemyTroops comes before the destroys, so no garrison is left to come out when
		// the defenders go.
		LevelGenerator generator = Get<LevelGenerator>("_LevelGenerator");
		System.Array.Clear(generator.enemyTroops, 0, generator.enemyTroops.Length);
		foreach (GameObject defender in GameObject.FindGameObjectsWithTag("defender")) Object.Destroy(defender.transform.root.gameObject);
		Transform made = (Transform)Object.Instantiate(generator.Base_Buildings[building], at, Quaternion.identity);
		// Object.Destroy only takes effect at the end of a frame, so one frame runs before the new
		// building is returned.
		Player.Frame();
		return made;
	}

	[Fact]
	public void LevelFollowsTheDifficultyOfThePoint()
	{
		NewGame();
		map_point_controler point = ActivePoint().transform.parent.GetComponent<map_point_controler>();
		point.difficultyLevel = 3;
		point.chest = true;
		Click(ActivePoint().name);
		Click("Attack");
		LevelGenerator generator = Get<LevelGenerator>("_LevelGenerator");
		// A point with difficulty 3 is expected to give level 6.
		Assert.Equal(6, generator.level);
		Assert.Equal(2, Count("barracks(Clone)") + Count("tower(Clone)"));
		Assert.Equal(2, Count("patrol(Clone)"));
		Assert.Equal(1, Count("chest(Clone)"));
		Assert.Equal(0, Count("boss(Clone)"));
		Assert.Equal(1, Count("terrain(Clone)"));
		// Every garrison slot of the level holds between 1 and 8 troops.
		Assert.All(generator.enemyTroops, n => Assert.InRange(n, 1, 8));
		Transform patrol = Find("patrol body").transform;
		Vector3 start = patrol.position;
		Player.Run(2);
		// After two seconds the patrol has moved more than 5 units from where it started.
		Assert.True(Vector3.Distance(start, patrol.position) > 5);
	}

	[Fact]
	public void TappingTheGroundDeploysTheSelectedTroopAtItsLevel()
	{
		Battle();
		_game_variablesB.inventory_amount["archer"] = "2";
		_game_variablesB.inventory_level["archer"] = "1";
		Player.Frame();
		Assert.Null(Find("select hero"));
		Click("select archer");
		// Selecting a troop does not spend it: the warrior stock stays at 20.
		Assert.Equal("20", _game_variablesB.inventory_amount["warrior"] + "");
		Assert.True(Find("archer selected"));
		Assert.Null(Find("warrior selected"));
		Deploy(new Vector3(8, 0, 8));
		Player.Run(0.1f);
		GameObject archer = Find("archer(Clone)");
		// The last argument is a precision of 0 decimal places, so any x that rounds to 8 passes.
		Assert.Equal(8, archer.transform.position.x, 0);
		Assert.Equal(1, ((soldier_lvl)archer.GetComponentInChildren(typeof(soldier_lvl))).lvl);
		Assert.Equal(1, Count("star(Clone)"));
		// The first deployment moves the tutorial to step 3.
		Assert.Equal(3, _game_variablesB.tutorialstep);
		Deploy(new Vector3(8, 0, 12));
		Deploy(new Vector3(8, 0, 16));
		// Three taps with two archers in stock: the third deploys nothing, so the stock ends at
		// "0" and only two archers stand.
		Assert.Equal("0", _game_variablesB.inventory_amount["archer"]);
		Assert.Equal(2, Count("archer(Clone)"));
		_game_variablesB.inventory_amount["bomb"] = "1";
		_game_variablesB.inventory_level["bomb"] = "2";
		Player.Frame();
		Click("select bomb");
		Deploy(new Vector3(-8, 0, 8));
		// A deployed item takes its level from inventory_level, as troops do.
		Assert.Equal(2, ((item_lvl)Find("bomb(Clone)").GetComponent(typeof(item_lvl))).lvl);
	}

	[Fact]
	public void SoldiersAndTurretsFightAndDeadDefendersPayTheirGold()
	{
		Battle();
		Transform tower = Alone(1, new Vector3(20, 0, 0));
		health towerLife = tower.GetComponent<health>();
		// 40 hitpoints is low enough for one warrior to finish the tower within the 600-frame
		// limit.
		towerLife.hitpoints = 40;
		int grant = (int)towerLife.grant_gold, gold = _game_variablesB.gold;
		Deploy(new Vector3(45, 0, 0));
		GameObject warrior = Find("warrior(Clone)");
		health warriorLife = (health)warrior.GetComponentInChildren(typeof(health));
		isAttacking attacking = (isAttacking)warrior.GetComponentInChildren(typeof(isAttacking));
		bool seenAttacking = false;
		// A destroyed tower compares as false, so the loop stops on the frame the tower dies.
		for (int i = 0; i < 600 && tower; i++)
		{
			Player.Frame();
			seenAttacking |= attacking.isattacking;
		}
		Assert.True(tower == null);
		// The warrior stops between 2 and 12 units short of the tower at x = 20, so it strikes
		// from range rather than walking through it.
		Assert.InRange(warriorLife.transform.position.x, 22, 32);
		Assert.True(seenAttacking);
		Assert.InRange(warriorLife.hitpoints, 1, 99);
		Assert.Equal(gold + grant, _game_variablesB.gold);
		Assert.Equal(grant, _game_variablesB.loot_gold);
		warriorLife.hitpoints = 0;
		Player.Frame();
		// A troop's death pays no gold and also removes its health bar.
		Assert.True(warrior == null);
		Assert.Equal(0, Count("warrior health bar"));
		Assert.Equal(gold + grant, _game_variablesB.gold);
		// Just across north (3 degrees against 357) counts as facing; an empty clip list is no bar to a strike.
		tower = Alone(1, new Vector3(20, 0, 0));
		tower.rotation = Quaternion.Euler(0, 3, 0);
		tower.GetComponent<health>().hitpoints = 100000;
		// The mark is offset (-1.05, 20) from the tower, a heading of about 357 degrees, while the
		// tower faces 3 degrees.
		health mark = Make("mark", go => { go.tag = "hostile"; go.AddComponent<health>().hitpoints = 1000; }, 18.95f, 0, 20).GetComponent<health>();
		Player.Frame();
		Assert.True(mark.hitpoints < 1000);
		click_spawn spawner = Get<click_spawn>("_click_spawn");
		// Prefabs 0, 1 and 4 are placed at offset (0.42, -8) from the tower, which again gives a
		// heading of about 357 degrees while they face 3 degrees.
		foreach (int unit in new[] { 0, 1, 4 }) Object.Instantiate(spawner.Prefabs[unit], new Vector3(20.42f, 0, -8), Quaternion.Euler(0, 3, 0));
		// dynamic lets the same sound and firerate fields be set on three unrelated AI types.
		foreach (dynamic ai in new Component[] { Find("hero body").GetComponent<soldier_ai_hero>(), Find("warrior body").GetComponent<soldier_ai>(), Find("rogue body").GetComponent<soldier_ai_infiltratorr>() })
		{
			ai.sound = new AudioClip[0];
			ai.firerate = 0;
		}
		Player.Frame();
		Assert.All(new[] { "hero body", "warrior body", "rogue body" }, body => Assert.True(Find(body).GetComponent<isAttacking>().isattacking));
		Player.Run(1);
	}

	[Fact]
	public void GarrisonComesOutOnceTroopsAreDetected()
	{
		Battle();
		Alone(0, new Vector3(20, 0, 0));
		LevelGenerator generator = Get<LevelGenerator>("_LevelGenerator");
		generator.enemyTroops[0] = 2;
		Deploy(new Vector3(-35, 0, 25));
		// Until the garrison notices the troop, the detected_enemies counter stays at 0 and no
		// guards have spawned.
		Assert.Equal(0, detected_enemies.d);
		Assert.Equal(0, Count("enemy warrior(Clone)"));
		Player.Run(3);
		Assert.Equal(1, detected_enemies.d);
		Assert.Equal(2, Count("enemy warrior(Clone)"));
		Transform guard = Find("enemy warrior body").transform;
		Assert.Equal("defender", guard.tag);
		// Once the guards come out, the slot count is used up and drops to 0.
		Assert.Equal(0, generator.enemyTroops[0]);
		health troop = Find("warrior body").GetComponent<health>();
		Player.Run(5);
		// The guard moves away from (20, 0, -3) toward the troop, and the troop takes damage.
		Assert.True(Vector3.Distance(guard.position, new Vector3(20, 0, -3)) > 5);
		Assert.True(troop.hitpoints < troop.hitpoints_cap);
	}

	[Fact]
	public void BattleIsWonWithoutDefendersAndLostWithoutTroopsOrTime()
	{
		Battle();
		GameObject point = _game_variablesB.attackPoint;
		// Destroying every defender's root object alone should trigger the win.
		foreach (GameObject defender in GameObject.FindGameObjectsWithTag("defender")) Object.Destroy(defender.transform.root.gameObject);
		Player.Run(0.1f);
		Assert.True(Find("Win Menu"));
		Assert.True(Find("Loot Menu"));
		Assert.False(_game_variablesB.battlerunning);
		Assert.Equal("pointCaptured", point.tag);
		Fresh();
		Battle();
		// The warrior stock is emptied so the single rogue is the only troop; its death, not the
		// lack of stock, ends the battle.
		_game_variablesB.inventory_amount["warrior"] = "0";
		_game_variablesB.inventory_amount["rogue"] = "1";
		Player.Frame();
		Click("select rogue");
		Deploy(new Vector3(-35, 0, 25));
		Player.Run(0.5f);
		Assert.Null(Find("Lose Menu"));
		Find("rogue body").GetComponent<health>().hitpoints = 0;
		Player.Run(0.1f);
		Assert.True(Find("Lose Menu"));
		// NewGame sets three lives, so losing costs one.
		Assert.Equal(2, _game_variablesB.lives);
		Fresh();
		Battle();
		// The timer is nearly spent, so a tenth of a second ends the battle.
		Get<_battle_controler>("_battle_controler").timeleft = 0.01f;
		Player.Run(0.1f);
		Assert.True(Find("Lose Menu"));
		Assert.Equal(2, _game_variablesB.lives);
	}

	[Fact]
	public void ExtraTimeSpeedUpAndPauseCostCrystals()
	{
		Battle();
		_battle_controler battle = Get<_battle_controler>("_battle_controler");
		float left = battle.timeleft;
		Click("Extra Time");
		// Extra Time costs 5 of the 100 crystals set by Fresh.
		Assert.Equal(95, _game_variablesB.crystals);
		// A range is used because Click runs 0.1 s, which the timer also counts down.
		Assert.InRange(battle.timeleft, left + 19, left + 20);
		Click("Speed Up");
		Assert.Equal(2, Time.timeScale);
		Click("Speed Up");
		Assert.Equal(1, Time.timeScale);
		// The two Speed Up clicks together take 5 more crystals.
		Assert.Equal(90, _game_variablesB.crystals);
		Click("Pause");
		Assert.Equal(0, Time.timeScale);
		left = battle.timeleft;
		Player.Run(1);
		// With timeScale 0 the timer does not move during a second of real frames.
		Assert.Equal(left, battle.timeleft);
		Click("Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Find("Pause Menu"));
		_game_variablesB.crystals = 2;
		Click("Extra Time");
		Click("Speed Up");
		// With only 2 crystals neither Extra Time nor Speed Up applies, and nothing is charged.
		Assert.Equal(2, _game_variablesB.crystals);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void RetreatCostsALifeAndClearsTheTroops()
	{
		Battle();
		Deploy(new Vector3(8, 0, 8));
		// The one deployed troop is the only object tagged hostile.
		Assert.Single(GameObject.FindGameObjectsWithTag("hostile"));
		Click("Retreat");
		Assert.False(_game_variablesB.battlerunning);
		Assert.Equal(2, _game_variablesB.lives);
		Assert.Empty(GameObject.FindGameObjectsWithTag("hostile"));
		Assert.True(Find("Lose Menu"));
		Assert.Null(Find("Retreat"));
	}

	[Fact]
	public void BuildingsShowTheirPanelWhenSelected()
	{
		Battle();
		Transform tower = Alone(1, new Vector3(20, 0, 0));
		Transform barracks = (Transform)Object.Instantiate(Get<LevelGenerator>("_LevelGenerator").Base_Buildings[0], new Vector3(-20, 0, 0), Quaternion.identity);
		Player.Click(tower.gameObject);
		Assert.True(Find("tower selected"));
		// Tower prefab 1 is labelled "Turret" and barracks prefab 0 is labelled "Beacon".
		Assert.Contains(Player.Gui, g => g.text == "Turret ( Level 1 )");
		Player.Click(barracks.gameObject);
		// Selecting the barracks clears the tower's selection.
		Assert.Null(Find("tower selected"));
		Assert.Contains(Player.Gui, g => g.text == "Beacon ( Level 1 )");
	}

	[Fact]
	public void BackToTheMapAfterTheBattle()
	{
		Battle();
		Click("Retreat");
		Click("Back to Map");
		// The map level is named "menu", and the title is not shown again on return.
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.False(_game_variablesB.battlelevel);
		Assert.True(Find("Map Screen"));
		Assert.Null(Find("Title"));
	}
}
