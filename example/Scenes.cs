/*
 * Register gives Player two builders, "menu" and "levelSINGLE", and each runs when its scene
 * loads. Small helpers make an object, parent and place it, switch it off, tag it, or add a tap
 * collider with OT_button or a text sprite. Each helper returns the object, so the calls nest.
 * Menu and Battle wire the game's components through their public fields: menus start inactive and
 * are switched by buttons that hold turn_on and turn_off objects. Everything passed to
 * Player.Prefab, from the campaign map to each unit, item and building, is taken out of the scene
 * and serves only as a template.
 */
using System.Linq;
using UnityEngine;

// The game's two scenes, built as the editor held them: the game's own components wired through their
// public fields, names and tags. Art is a plain object with a box collider and a Renderer; nothing is drawn.
public static class Scenes
{
	/// <summary>
	/// Order matters. Battle's spawner Prefabs are listed in this same order. Icon names built from
	/// an item get the item back by Substring, as in "inventory warrior".Substring(10) giving
	/// "warrior".
	/// </summary>
	public static readonly string[] Items = { "hero", "warrior", "axeman", "archer", "rogue", "bomb", "potion", "flame", "bribe" };

	public static void Register()
	{
		// Registration order is build order: Load stores the index it finds, so "menu" becomes
		// loadedLevel 0 and "levelSINGLE" loadedLevel 1.
		Player.Scene("menu", Menu);
		Player.Scene("levelSINGLE", Battle);
	}

	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		// The parent is set before the position, so x, y and z are local to the parent. Without a
		// parent they are world coordinates.
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}
	static GameObject Off(GameObject go) { go.SetActive(false); return go; }
	static GameObject Tagged(GameObject go, string tag) { go.tag = tag; return go; }

	static GameObject Button(string name, GameObject parent, float x, float y, float size = 5, Camera gui = null)
	{
		GameObject go = Obj(name, parent, x, y);
		// The box collider is what a tap hits. It is size by size in the button's plane and one
		// unit deep.
		go.AddComponent<BoxCollider>().size = new Vector3(size, size, 1);
		// Menu buttons pass no camera. HUD buttons in Battle pass the GUI camera, which looks at
		// the HUD placed far off at x = 1000.
		go.AddComponent<OT_button>().GUICAMERA = gui;
		return go;
	}

	static GameObject Text(string name, GameObject parent, float x, float y, string text = "")
	{
		GameObject go = Obj(name, parent, x, y);
		go.AddComponent<OTTextSprite>().text = text;
		return go;
	}

	// A notice that tutorial_notify shows while the tutorial is at its step.
	static GameObject Notice(GameObject parent, int step, string text)
	{
		// The notice text hangs 28 units below its tutorial_notify object. Notice returns that
		// text object, so callers can hang a button on it or move it.
		tutorial_notify notify = Obj("tutorial " + step, parent).AddComponent<tutorial_notify>();
		notify.stepnumber = step;
		return notify.notication = Text("tutorial " + step + " notice", notify.gameObject, 0, -28, text);
	}

	static void Menu()
	{
		// The camera sits at z = -10. Objects at more negative z are nearer to it, which is how
		// the shop, upgrade and end menus at z -1 to -3 sit in front of the map.
		Tagged(Obj("Main Camera", null, 0, 0, -10), "MainCamera").AddComponent<Camera>().orthographicSize = 40;

		GameObject vars = Obj("_GameVariables");
		// One object holds the game variables, the music controller with the AudioSource beside
		// it, and EscQuit. The Sound button finds it by the name "_GameVariables".
		_game_variablesB variables = vars.AddComponent<_game_variablesB>();
		vars.AddComponent<AudioSource>();
		_MusicControler music = vars.AddComponent<_MusicControler>();
		music.SoundClip = new AudioClip { name = "menu theme" };
		music.SoundClipGame = new AudioClip { name = "battle theme" };
		vars.AddComponent<EscQuit>();

		GameObject mainMenu = Off(Obj("Main Menu"));
		GameObject mapScreen = Off(Obj("Map Screen"));
		// The shop is built active, unlike the other menus, and is switched off only once its rows
		// and notice exist.
		GameObject shop = Obj("_Menu_Shop", null, -38, 0, -1);
		GameObject upgradeMenu = Off(Obj("Upgrade Menu", null, 0, 0, -2));
		GameObject gameOver = Off(Obj("Game Over Menu", null, 0, 0, -3));
		GameObject gameWon = Off(Obj("Game Won Menu", null, 0, 0, -3));
		variables.shopGO = shop;

		// The map is built before the buttons so New Game can hold it as gameGenPrefab. Being a
		// prefab, it is no part of the loaded scene.
		Transform campaignMap = CampaignMap().transform;
		GameObject newGame = Button("New Game", mainMenu, 0, 10, 6);
		// Continue and Restart start hidden. New Game and titlescreen are both handed references
		// to them.
		GameObject resume = Off(Button("Continue", mainMenu, 0, 0, 6));
		GameObject restart = Off(Button("Restart", mainMenu, 0, -10, 6));
		OT_buttonNewGame start = newGame.AddComponent<OT_buttonNewGame>();
		start.turn_on = mapScreen;
		start.turn_off = mainMenu;
		start.turn_off2 = gameOver;
		start.turn_off3 = gameWon;
		start.continueButton = resume;
		start.restartButton = restart;
		start.gameGenPrefab = campaignMap;
		OT_buttonContinueGame carryOn = resume.AddComponent<OT_buttonContinueGame>();
		carryOn.turn_on = mapScreen;
		carryOn.turn_off = mainMenu;
		restart.AddComponent<OT_buttonRestartGame>().levelname = "menu";
		Button("Sound", mainMenu, -20, -30).AddComponent<OT_buttonSoundToggle>().searchGO = "_GameVariables";
		Button("Full Screen", mainMenu, 0, -30).AddComponent<OT_buttonFullscreen>();
		Button("More Games", mainMenu, 20, -30).AddComponent<OT_buttonURL>().url = "http://www.studio.example";

		GameObject title = Obj("Title");
		Text("Title Text", title, 0, 20, "Tap to start");
		titlescreen screen = title.AddComponent<titlescreen>();
		screen.turnON = mapScreen;
		screen.playButton = newGame;
		screen.restartButton = restart;
		screen.continueButton = resume;
		// The title object carries both titlescreen and OT_buttonPlay, and the play button's
		// turn_off is the title itself.
		OT_buttonPlay play = title.AddComponent<OT_buttonPlay>();
		play.turn_on = mainMenu;
		play.turn_off = title;

		Text("Gold", mapScreen, -40, 36).AddComponent<info_gold>();
		Text("Crystals", mapScreen, -25, 36).AddComponent<info_crystal>();
		Text("Capacity", mapScreen, -10, 36).AddComponent<info_capacity>();
		Text("Next Attack Cost", mapScreen, 5, 36).AddComponent<info_nextattackcost>();
		GameObject lives = Obj("Lives", mapScreen, 20, 36);
		// The three life icons sit 3 units apart: x 0, 3 and 6 within Lives.
		lives.AddComponent<info_lives>().lives = new[] { Obj("life 1", lives), Obj("life 2", lives, 3), Obj("life 3", lives, 6) };
		Button("Shop", mapScreen, 45, 36).AddComponent<OT_buttonToggleMenu>().turn_on = shop;
		OT_buttonSwitchMenus toMenu = Button("Menu", mapScreen, 45, 28).AddComponent<OT_buttonSwitchMenus>();
		toMenu.turn_on = mainMenu;
		toMenu.turn_off = mapScreen;
		toMenu.turn_off2 = shop;
		GameObject bar = Obj("Inventory Bar", mapScreen, 0, -36);
		inventoryBarControler inventory = bar.AddComponent<inventoryBarControler>();
		inventory.spacingOfset = 5;
		inventory.IconsRef = Items;
		// Every icon starts at the bar's origin. spacingOfset and IconsRef go to the controller
		// alongside the icons.
		inventory.Icons = Items.Select(item => Text("inventory " + item, bar, 0, 0)).ToArray();
		// The first ten characters, "inventory ", are cut off the icon's name to give inv_name, so
		// "inventory bomb" gives "bomb".
		foreach (GameObject icon in inventory.Icons) icon.AddComponent<info_inventory_amount>().inv_name = icon.name.Substring(10);
		Notice(mapScreen, 1, "Tap a glowing point, then Attack");
		// Notices 3 and 4 each get a Next button as a child of the notice text Notice returns, 10
		// units to its right, with tutorialStep matching the notice's step.
		Button("Next 3", Notice(mapScreen, 3, "Open the Shop to buy troops"), 10, 0).AddComponent<OT_buttonTutorialNext>().tutorialStep = 3;
		Button("Next 4", Notice(mapScreen, 4, "Upgrade troops to make them stronger"), 10, 0).AddComponent<OT_buttonTutorialNext>().tutorialStep = 4;

		GameObject attackMenu = Off(Obj("Attack Menu", null, 46, -10));
		// The attack controller lives on its own object and holds both the attack menu and the map
		// screen. The Attack button points back at this controller.
		map_attack_controller attacks = Obj("_Attack_Menu_Controler").AddComponent<map_attack_controller>();
		attacks.attackmenu = attackMenu;
		attacks.mapGO = mapScreen;
		Text("Attack Question", attackMenu, 0, 6, "Attack this point?");
		OT_buttonAttack attack = Button("Attack", attackMenu, 0, 0).AddComponent<OT_buttonAttack>();
		attack.attack_controler = attacks;
		attack.turnOff = attackMenu;
		// Cancel sets only turn_off, so it closes the attack menu without opening anything.
		Button("Cancel", attackMenu, 0, -6).AddComponent<OT_buttonSwitchMenus>().turn_off = attackMenu;

		// One Buy Upgrade button serves all items and starts with inv_name "warrior". The per-row
		// upgrade buttons below carry their own inv_name and turn this menu on.
		OT_buttonBuyUpgrade upgrade = Button("Buy Upgrade", upgradeMenu, 0, 0).AddComponent<OT_buttonBuyUpgrade>();
		upgrade.inv_name = "warrior";
		upgrade.costText = Text("Upgrade Cost", upgrade.gameObject, 0, 4).GetComponent<OTTextSprite>();
		upgrade.descriptText = Text("Upgrade Description", upgrade.gameObject, 0, 7).GetComponent<OTTextSprite>();
		upgrade.turnOff = upgradeMenu;
		Button("Close Upgrade", upgradeMenu, 0, -7).AddComponent<OT_buttonSwitchMenus>().turn_off = upgradeMenu;
		for (int i = 0; i < Items.Length; i++)
		{
			string item = Items[i];
			// Rows run down from y 32 in steps of 7: hero (i = 0) at 32, bribe (i = 8) at 32 - 56
			// = -24.
			GameObject row = Obj("shop " + item, shop, 0, 32 - 7 * i);
			Text(item, row, -10, 0, item);
			Button("buy " + item, row, 0, 0).AddComponent<OT_buttonBuyObject>().inv_name = item;
			Button("sell " + item, row, 6, 0).AddComponent<OT_buttonSellObject>().inv_name = item;
			Text(item + " amount", row, 10, 2).AddComponent<info_inventory_amount>().inv_name = item;
			Text(item + " price", row, 10, -2).AddComponent<info_inventory_price>().inv_name = item;
			// The unlock button covers the buy button until the item is unlocked.
			OT_buttonBuyUnlock unlock = Button("unlock " + item, row, 0, 0).AddComponent<OT_buttonBuyUnlock>();
			// Button always places at z 0, so the depth is set afterwards. At -0.5 the unlock
			// button is nearer the camera at z -10 than the buy button at the same x and y.
			unlock.transform.localPosition = new Vector3(0, 0, -0.5f);
			unlock.inv_name = item;
			unlock.costText = Text("unlock " + item + " cost", unlock.gameObject, 0, 2).GetComponent<OTTextSprite>();
			// The unlocked marker starts inactive and carries spinScaleDeactivate.
			unlock.turnOn = Off(Obj(item + " unlocked", row));
			unlock.turnOn.AddComponent<spinScaleDeactivate>();
			OT_buttonUpgradeMenu upgrades = Button("upgrade " + item, row, 14, 0).AddComponent<OT_buttonUpgradeMenu>();
			upgrades.inv_name = item;
			upgrades.turn_on = upgradeMenu;
			info_level stars = Obj(item + " level", row, 14, 3).AddComponent<info_level>();
			stars.inv_name = item;
			// There are four stars per item, at x 1 to 4 within the level display, and all start
			// hidden.
			stars.stars = Enumerable.Range(1, 4).Select(s => Off(Obj(item + " star " + s, stars.gameObject, s, 0))).ToArray();
		}
		Notice(shop, 5, "Sell a unit you do not need");
		shop.SetActive(false);

		// The game-over controller is handed both ending menus and the text of the lost message.
		// The won message is fixed text.
		_game_over_controler over = Obj("_game_over_controler").AddComponent<_game_over_controler>();
		over.GameOverMenu = gameOver;
		over.GameWinMenu = gameWon;
		over.gameOverMessage = Text("Game Over Message", gameOver, 0, 6).GetComponent<OTTextSprite>();
		Button("Start Again", gameOver, 0, -6).AddComponent<OT_buttonRestartGame>().levelname = "menu";
		Text("Game Won Message", gameWon, 0, 6, "The boss is defeated: you have won");
		Button("Play Again", gameWon, 0, -6).AddComponent<OT_buttonRestartGame>().levelname = "menu";

		// The Profile object carries newUserMenu and nothing else.
		Obj("Profile").AddComponent<newUserMenu>();
	}

	// The campaign map that New Game instantiates: a start point and thirty spawn points on a grid,
	// 7 apart, each a map point with its inactive, active and captured buttons.
	static GameObject CampaignMap()
	{
		GameObject map = Tagged(Obj("Campaign Map"), "campaignMap");
		_game_generation generation = map.AddComponent<_game_generation>();
		// n is 17 while thirty spawn points are built below. mapPoints gets n empty slots.
		generation.n = 17;
		generation.mapPoints = new Transform[generation.n];
		// Each label is made at y 3, tagged "labels" and made a prefab on its own, outside the
		// map.
		generation.labelBoss = Player.Prefab(Tagged(Text("BOSS", null, 0, 3, "BOSS"), "labels")).transform;
		generation.labelChest = Player.Prefab(Tagged(Text("CHEST", null, 0, 3, "CHEST"), "labels")).transform;
		map.AddComponent<clickDragMainMenu>();
		// One marching troop prefab is shared: every point's spawn is its transform.
		GameObject dot = Player.Prefab(Obj("marching troop"));
		dot.AddComponent<movetowardstargetAndDie>();
		// The start point is tagged as captured and lies left of the grid: x -36, while the first
		// column is near -24.
		Tagged(Obj("StartPoint", map, -36, 0), "pointCaptured");
		for (int i = 0; i < 30; i++)
		{
			// The grid is six columns by five rows. For example, i = 7 is column 1, row 1.
			int column = i % 6, row = i / 6;
			// A small offset keeps any two points from lying at exactly the same distance.
			GameObject point = Tagged(Obj("point " + (i + 1), map, -24 + 7 * column + ((column * 7 + row * 3) % 5 - 2) * 0.2f, -24 + 7 * row + ((column * 3 + row * 5) % 5 - 2) * 0.2f), "spawnPoint");
			map_point_controler controler = point.AddComponent<map_point_controler>();
			controler.btn_inactive = Obj("point " + (i + 1) + " locked", point);
			// Only the active button gets a collider and OT_button, so it is the one part of a
			// point that can be tapped.
			controler.btn_active = Button("point " + (i + 1) + " attack", point, 0, 0, 6);
			controler.btn_active.AddComponent<OT_buttonAttackPoint>();
			controler.btn_captured = Obj("point " + (i + 1) + " captured", point);
			controler.btn_captured.AddComponent<OTSprite>();
			controler.spawn = dot.transform;
		}
		// The whole map becomes a prefab last, taking its points and children out of the scene
		// with it.
		return Player.Prefab(map);
	}

	static void Battle()
	{
		// The camera stands 60 above the ground. Turned 90 degrees about x, it looks straight down
		// onto the x-z plane where troops, buildings and spawn points lie.
		GameObject main = Tagged(Obj("Main Camera", null, 0, 60, 0), "MainCamera");
		main.transform.rotation = Quaternion.Euler(90, 0, 0);
		main.AddComponent<Camera>().orthographicSize = 30;
		camera_drag_scroll drag = main.AddComponent<camera_drag_scroll>();
		main.AddComponent<FPS>();
		main.AddComponent<DrawCalls>();
		// The GUI camera stands 10 in front of the HUD at x = 1000, far outside the main camera's
		// view, whose orthographic size is 30 around the origin.
		Camera gui = Obj("GUI Camera", null, 1000, 0, -10).AddComponent<Camera>();

		Obj("_detected_enemies").AddComponent<detected_enemies>();
		GameObject hud = Obj("HUD", null, 1000, 0, 0);
		// The result menus sit at z -1 and the pause menu at -2, in front of the HUD and its
		// buttons.
		GameObject win = Off(Obj("Win Menu", hud, 0, 0, -1)), lose = Off(Obj("Lose Menu", hud, 0, 0, -1));
		GameObject loot = Off(Obj("Loot Menu", hud, 0, 2.5f, -1)), pause = Off(Obj("Pause Menu", hud, 0, 0, -2));
		_battle_controler battle = Obj("_battle_controler").AddComponent<_battle_controler>();
		battle.winMenu = win;
		battle.loseMenu = lose;
		battle.lootMenu = loot;

		GameObject star = Player.Prefab(Obj("star"));
		GameObject fire = Player.Prefab(Obj("fire"));
		fire.AddComponent<countdown_destroy>().life = 10;
		LevelGenerator generator = Obj("_LevelGenerator").AddComponent<LevelGenerator>();
		generator.blanks = new[] { Player.Prefab(Obj("terrain")).transform };
		generator.blanks[0].gameObject.AddComponent<Renderer>();
		// The terrain blank carries a Renderer and a SizeRange with max 1.5.
		generator.blanks[0].gameObject.AddComponent<SizeRange>().max = 1.5f;
		generator.Base_Buildings = new[] { Barracks().transform, Tower().transform };
		generator.patrol_troops = new[] { Unit("patrol", "defender", typeof(soldier_ai_beacon), 120, 15, 10, star, typeof(soldier_ai_patrol)).transform };
		generator.boss_troops = new[] { Unit("boss", "defender", typeof(soldier_ai), 600, 40, 10, star).transform };
		generator.rare_spawn = new[] { Chest().transform };
		Transform archer = Unit("enemy archer", "defender", typeof(soldier_ai_archer), 80, 15, 20, star, typeof(soldier_ai_patrol_pvp)).transform;
		generator.enemyTroopsPrefabs = new[] { Unit("enemy warrior", "defender", typeof(soldier_ai), 100, 20, 10, star).transform, archer };
		// Both level arrays line up with enemyTroopsPrefabs by index: the warrior from level 0,
		// the archer from level 3, each up to 1000.
		generator.enemyTroopsMinLevel = new[] { 0, 3 };
		generator.enemyTroopsMaxLevel = new[] { 1000, 1000 };
		// There are eight points on a circle of radius 25 around the origin, every 45 degrees. i =
		// 0 gives (25, 0, 0), i = 2 gives about (0, 0, 25) and i = 4 gives about (-25, 0, 0).
		for (int i = 0; i < 8; i++)
			Tagged(Obj("spawnpoint " + (i + 1), null, 25 * (float)System.Math.Cos(i * System.Math.PI / 4), 0, 25 * (float)System.Math.Sin(i * System.Math.PI / 4)), "building_spawnpoint");
		GameObject ground = Obj("SpawnPlane", null, 0, -1, 0);
		// The ground is a flat 200 by 200 collider one unit below y = 0. click_spawn is handed it
		// as SpawnPlane.
		ground.AddComponent<BoxCollider>().size = new Vector3(200, 1, 200);

		click_spawn spawner = Obj("_click_spawn").AddComponent<click_spawn>();
		spawner.SpawnPlane = ground.transform;
		spawner.IconsRef = Items;
		spawner.Selected_Ref = "warrior";
		spawner.touchEffect = Player.Prefab(Obj("touch effect")).transform;
		spawner.touchEffect.gameObject.AddComponent<countdown_destroy>().life = 0.5f;
		spawner.touchEffect.gameObject.AddComponent<punch_scale>();
		// The prefabs follow Items one for one: five units, then the four items. The rogue alone
		// is tagged "stealth".
		spawner.Prefabs = new[] {
			Unit("hero", "hostile", typeof(soldier_ai_hero), 500, 50, 10, star), Unit("warrior", "hostile", typeof(soldier_ai), 100, 20, 10, star),
			Unit("axeman", "hostile", typeof(soldier_ai), 140, 30, 10, star), Unit("archer", "hostile", typeof(soldier_ai_archer), 80, 15, 20, star),
			Unit("rogue", "stealth", typeof(soldier_ai_infiltratorr), 90, 25, 10, star), Item("bomb"), Item("potion"), Item("flame"), Item("bribe") }.Select(p => p.transform).ToArray();
		// Index 4 is the rogue. GetChild(0) is its body, the first child Unit makes under the
		// root, and the body is what carries the AI.
		soldier_ai_infiltratorr rogue = spawner.Prefabs[4].GetChild(0).GetComponent<soldier_ai_infiltratorr>();
		rogue.attackTag = "defender";
		rogue.fire_prefab = fire.transform;
		// Index 6 is the potion. It alone gets a heal effect, whose spawned object carries
		// countdown_destroy with a life of 1.
		healEffect heal = spawner.Prefabs[6].gameObject.AddComponent<healEffect>();
		heal.spawn_prefab = Player.Prefab(Obj("healing")).transform;
		heal.spawn_prefab.gameObject.AddComponent<countdown_destroy>().life = 1;
		drag.spawn_c = spawner;

		GameObject bar = Obj("Troop Bar", hud, 0, -4);
		inventoryBarControlerBattle troops = bar.AddComponent<inventoryBarControlerBattle>();
		troops.spacingOfset = 1.4f;
		troops.IconsRef = Items;
		// Troop icons are 1.2-unit buttons seen through the GUI camera.
		troops.Icons = Items.Select(item => Button("select " + item, bar, 0, 0, 1.2f, gui)).ToArray();
		foreach (GameObject icon in troops.Icons)
		{
			// The first seven characters, "select ", are cut off, so "select archer" gives
			// "archer".
			string item = icon.name.Substring(7);
			OT_buttonSelectPrefab select = icon.AddComponent<OT_buttonSelectPrefab>();
			select.inv_name = item;
			select.spawn_controler = spawner;
			info_SelectedUnit selected = icon.AddComponent<info_SelectedUnit>();
			selected.click_s = spawner;
			selected.Selected_Ref = item;
			selected.selector = Obj(item + " selected", icon);
			Text(item + " left", icon, 0, 0.8f).AddComponent<info_inventory_amount>().inv_name = item;
		}
		Text("Time Left", hud, 0, 4.5f).AddComponent<info_timeleft>().battle_c = battle;
		// Retreat turns on the lose menu and is handed the loot menu too.
		OT_buttonRetreat retreat = Button("Retreat", hud, 5.5f, 4, 1.2f, gui).AddComponent<OT_buttonRetreat>();
		retreat.turnOn = lose;
		retreat.lootMenu = loot;
		Button("Extra Time", hud, 5.5f, 2.6f, 1.2f, gui).AddComponent<OT_buttonBuyExtraTime>().battle_c = battle;
		Button("Speed Up", hud, 5.5f, 1.2f, 1.2f, gui).AddComponent<OT_buttonBuySpeedup>();
		Button("Pause", hud, 5.5f, -0.2f, 1.2f, gui).AddComponent<OT_buttonPause>().turn_on = pause;
		Button("Resume", pause, 0, 0, 1.2f, gui).AddComponent<OT_buttonPause>().turn_off = pause;
		Text("Victory", win, 0, 1, "Victory");
		// Both Back to Map buttons load "menu".
		Button("Back to Map", win, 0, -1.5f, 1.2f, gui).AddComponent<OT_buttonBacktomenu>().levelname = "menu";
		Text("Defeat", lose, 0, 1, "Defeat");
		Button("Back to Map", lose, 0, -1.5f, 1.2f, gui).AddComponent<OT_buttonBacktomenu>().levelname = "menu";
		LootBarControler loots = loot.AddComponent<LootBarControler>();
		loots.goldTxt = Text("Loot Gold", loot, -1, 0.8f).GetComponent<OTTextSprite>();
		loots.crystalsTxt = Text("Loot Crystals", loot, 1, 0.8f).GetComponent<OTTextSprite>();
		loots.IconsRef = Items;
		loots.Icons = Items.Select(item => Obj("loot " + item, loot)).ToArray();
		// The tutorial notice is moved from its default 28 below to 3.5 above the HUD's centre.
		Notice(hud, 2, "Tap the ground to send in the selected troop").transform.localPosition = new Vector3(0, 3.5f, 0);
	}

	// A unit: the body that fights, with its move target, health bar and level stars beside it under one root.
	// Patrol orders come right after the AI, so the body walks to where they send it.
	static GameObject Unit(string name, string tag, System.Type ai, int hitpoints, int damage, float range, GameObject star, System.Type orders = null)
	{
		GameObject root = Obj(name);
		GameObject body = Tagged(Obj(name + " body", root), tag);
		body.AddComponent<BoxCollider>();
		body.AddComponent<Renderer>();
		health life = body.AddComponent<health>();
		// hitpoints and its cap start equal.
		life.hitpoints = life.hitpoints_cap = hitpoints;
		body.AddComponent<isAttacking>();
		// With dynamic, the AI may be any type passed in. The fields set on it below are bound at
		// run time, so a type lacking one of them throws there.
		dynamic soldier = body.AddComponent(ai);
		soldier.movetarget = Obj(name + " target", root).transform;
		soldier.damage = damage;
		soldier.attackrange = range;
		if (orders != null) body.AddComponent(orders);
		GameObject strike = Off(Obj(name + " strike", body));
		strike.AddComponent<spinScaleDeactivate>();
		soldier.attackEffect = strike;
		body.AddComponent<OTSprite>();
		// The mover and the AI share one target transform, a sibling of the body under the root.
		body.AddComponent<movetowardstarget>().target = soldier.movetarget;
		soldier_lvl levels = body.AddComponent<soldier_lvl>();
		// Each level adds a fifth of the base hitpoints and a quarter of the base damage, in
		// integer steps. For 100 hitpoints and 20 damage that is 100, 120, 140, 160, 180 and 20,
		// 25, 30, 35, 40.
		levels.hitpoints = Enumerable.Range(0, 5).Select(l => hitpoints + l * hitpoints / 5).ToArray();
		levels.damage = Enumerable.Range(0, 5).Select(l => damage + l * damage / 4).ToArray();
		// Only defenders grant gold, 20 to 60 by level. The player's units grant 0 at every level.
		levels.grantgold = Enumerable.Range(0, 5).Select(l => tag == "defender" ? 20f + 10 * l : 0).ToArray();
		HealthBar(root);
		GameObject stars = Obj(name + " stars", root);
		// The stars follow the body at an offset of -1.5, opposite the health bar's +1.5.
		stars.AddComponent<match_position>().offset_z = -1.5f;
		stars.AddComponent<lvl_stars>().star_prefab = star.transform;
		return Player.Prefab(root);
	}

	static void HealthBar(GameObject unit)
	{
		GameObject bar = Obj(unit.name + " health bar", unit);
		bar.AddComponent<match_position>().offset_z = 1.5f;
		health_bar shown = bar.AddComponent<health_bar>();
		// The bar and its frame start hidden.
		shown.e = Off(Obj(unit.name + " health", bar));
		shown.health_bar_frame = Off(Obj(unit.name + " health frame", bar));
	}

	static GameObject Item(string name)
	{
		GameObject item = Obj(name);
		item.AddComponent<item_lvl>();
		item.AddComponent<punch_scale>();
		// Every item carries countdown_destroy with a life of 3.
		item.AddComponent<countdown_destroy>().life = 3;
		return Player.Prefab(item);
	}

	static GameObject Building(string name, int hitpoints)
	{
		// Every building is a defender with a 4-unit box, health, a health bar and
		// click_controler.
		GameObject b = Tagged(Obj(name), "defender");
		b.AddComponent<BoxCollider>().size = new Vector3(4, 4, 4);
		b.AddComponent<Renderer>();
		health life = b.AddComponent<health>();
		life.hitpoints = life.hitpoints_cap = hitpoints;
		b.AddComponent<building>();
		b.AddComponent<GenerateStructure>();
		b.AddComponent<click_controler>();
		HealthBar(b);
		return b;
	}

	static GameObject Barracks()
	{
		GameObject b = Building("barracks", 400);
		OnDetect_spawn garrison = b.AddComponent<OnDetect_spawn>();
		// The barracks' door is 3 units toward -z of its centre. The garrison holds a single entry
		// of 2.
		garrison.garison = new[] { 2 };
		garrison.spawnpoint = Obj("barracks door", b, 0, 0, -3).transform;
		b.AddComponent<Beacon>().selector = Off(Obj("barracks selected", b));
		return Player.Prefab(b);
	}

	static GameObject Tower()
	{
		GameObject b = Building("tower", 300);
		turret_ai turret = b.AddComponent<turret_ai>();
		// The tower's attack range is 30, while soldier ranges are 10 or 20.
		turret.attackrange = 30;
		turret.attackEffect = Off(Obj("tower beam", b));
		turret.attackEffect.AddComponent<spinScaleDeactivate>();
		b.AddComponent<Turret>().selector = Off(Obj("tower selected", b));
		return Player.Prefab(b);
	}

	static GameObject Chest()
	{
		GameObject b = Building("chest", 60);
		GenerateStructure gold = b.GetComponent<GenerateStructure>();
		// Only the chest gets a gold range, 1000 to 2000. The barracks and tower keep
		// GenerateStructure's own values.
		gold.gold_min = 1000;
		gold.gold_max = 2000;
		return Player.Prefab(b);
	}
}
