/*
 * Builds single game components in an empty scene and drives them through simulated clicks,
 * touches, drags, typing and elapsed time, asserting the positions, scales, sounds, saved
 * preferences, opened URLs and loaded levels that result. Button wraps a component in a clickable
 * object, and TapGui presses the immediate-mode GUI controls that Player records each frame. A few
 * tests start from Battle to check widgets against a running game. Timing checks pair a Run
 * shorter than a component's delay with one that passes it.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// Widgets the scenes hold or the game keeps for its other screens, each made with the objects and
// fields that its scene would give it, in the empty scene.
public class WidgetTests : GameTest
{
	/// <summary>
	/// The object gets a BoxCollider and OT_button, and wire receives the new T so each test can
	/// set that component's fields inside Make's setup.
	/// </summary>
	static GameObject Button<T>(string name, float x, float y, Action<T> wire) where T : Component
	{
		return Make(name, go =>
		{
			go.AddComponent<BoxCollider>();
			go.AddComponent<OT_button>();
			wire(go.AddComponent<T>());
		}, x, y);
	}

	static void TapGui(string kind, string text)
	{
		// First throws if no recorded control matches, so a missing label fails the test here.
		Rect r = Player.Gui.First(g => g.kind == kind && g.text == text).rect;
		// GUI rects count y from the top and taps count from the bottom, so the centre is flipped:
		// with a screen 768 high and a rect at y 100, 40 high, the tap lands at 768 - 100 - 20 =
		// 648.
		Player.Tap(new Vector2(r.x + r.width / 2, Screen.height - r.y - r.height / 2));
	}

	[Fact]
	public void LevelButtonsLoadNextReloadAndUnlockLevels()
	{
		Battle();
		// The loading screen starts hidden, so its renderer being enabled right after the click
		// shows that the next-level button turned it on.
		Renderer loading = Make("_GUI_LoadingScreen", go => go.AddComponent<Renderer>().enabled = false).renderer;
		Button<OT_buttonNextLevel>("next", 0, 5, b => { });
		Click("next");
		Assert.True(loading.enabled);
		Player.Run(0.5f);
		Assert.Equal(2, Application.loadedLevel);
		Make("_GUI_LoadingScreen", go => go.AddComponent<Renderer>());
		// The reload button gets its own loading screen object in the scene that was just loaded.
		Button<OT_buttonReloadLevel>("reload", 0, 0, b => { });
		Click("reload");
		Player.Run(0.5f);
		Assert.Null(Find("reload"));
		// Only level 2 is marked unlocked, so level 3 stays locked.
		PlayerPrefs.SetInt("levelunlocked2", 1);
		GameObject[] icons = new GameObject[2];
		for (int level = 2; level <= 3; level++)
			Button<OT_buttonLoadlevel>("level " + level, level * 2 - 5, 0, b =>
			{
				b.levelname = "empty";
				b.enabled = false;
				LevelLocked locked = b.gameObject.AddComponent<LevelLocked>();
				locked.level = level;
				locked.lockedicon = icons[level - 2] = new GameObject("lock");
			});
		Click("level 3");
		Player.Run(0.5f);
		// Clicking the locked level shows its lock icon, while the unlocked level's icon stays
		// hidden.
		Assert.True(icons[1].activeSelf);
		Assert.False(icons[0].activeSelf);
		Click("level 2");
		Player.Run(0.5f);
		// The button is gone because its click loaded the "empty" level.
		Assert.Null(Find("level 2"));
		load_screen loader = Make("loader", go => go.AddComponent<load_screen>().level = "menu").GetComponent<load_screen>();
		// The timeout is 0.5 s ahead, so the level is still "empty" after 0.3 s and is "menu"
		// after 0.6 s.
		loader.timeout = Time.time + 0.5f;
		Player.Run(0.3f);
		Assert.Equal("empty", Application.loadedLevelName);
		Player.Run(0.3f);
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void ProfileGetsAnIdAndANameAndSendsTheEmail()
	{
		// Clearing preferences makes sure no UID or USER value carries over from another test.
		PlayerPrefs.DeleteAll();
		GameObject levels = Make("level select", go => go.SetActive(false));
		newUser user = Make("register", go => go.AddComponent<newUser>().levelselectmenu = levels).GetComponent<newUser>();
		user.register = true;
		Player.Frame();
		// One frame with register set produces a UID of four digits, letters, six digits, an
		// underscore and five digits.
		Assert.Matches(@"^\d{4}[A-Za-z]+\d{6}_\d{5}$", PlayerPrefs.GetString("UID"));
		// Submitting with the name field empty saves no USER.
		TapGui("Button", "Submit");
		Assert.Equal("", PlayerPrefs.GetString("USER"));
		TapGui("TextField", "");
		Player.Type("Ann");
		TapGui("Button", "Submit");
		Assert.Equal("Ann", PlayerPrefs.GetString("USER"));
		// A saved name also shows the level select object and clears register.
		Assert.True(levels.activeSelf);
		Assert.False(user.register);
		PlayerPrefs.DeleteAll();
		GameObject form = Make("form", go => go.AddComponent<newUserMenu>());
		Player.Frame();
		// The button of newUserMenu has an empty label; pressing it with no name leaves the form
		// open.
		TapGui("Button", "");
		Assert.True(form.activeSelf);
		TapGui("TextField", "");
		Player.Type("Bo");
		TapGui("Button", "");
		Assert.Equal("Bo", PlayerPrefs.GetString("USER"));
		Assert.False(form.activeSelf);
		Make("email", go => go.AddComponent<PostEmailToURL>());
		Player.Frame();
		TapGui("TextField", "");
		Player.Type("ann@mail.example");
		TapGui("Button", "SAVE GAME");
		// Pressing SAVE GAME opens a URL that carries the typed address as its email query value.
		Assert.Equal("http://games.example/DarkRage/submit_email.php?email=ann@mail.example", Player.LastUrl);
	}

	[Fact]
	public void SoundsToggleAndPlayAndTheMusicFollowsTheGame()
	{
		Battle();
		AudioSource music = Find("_GameVariables").audio;
		Assert.Equal("battle theme", music.clip.name);
		Click("Retreat");
		Click("Back to Map");
		// Retreating to the map swaps the battle clip for the menu clip and keeps it playing.
		Assert.Equal("menu theme", music.clip.name);
		Assert.True(music.isPlaying);
		Fresh();
		AudioClip clip = new AudioClip();
		// The toggle finds its target by the name in searchGO; the source fetched before Fresh is
		// the one it flips on each click.
		Button<OT_buttonSoundToggle>("mute", -3, 0, b => b.searchGO = "_GameVariables");
		Click("mute");
		Assert.False(music.enabled);
		Click("mute");
		Assert.True(music.enabled);
		Button<OT_buttonPlaySound>("ding", 3, 0, b => { b.sound = "upgrade"; b.volume = 0.5f; });
		Click("ding");
		// OTSound.last records the clip name and volume of the most recent sound played.
		Assert.Equal("upgrade", OTSound.last.name);
		Assert.Equal(0.5f, OTSound.last.volume);
		GameObject random = Make("random", go => { go.AddComponent<AudioSource>(); go.AddComponent<randomSound>().sounds = new[] { clip }; });
		GameObject later = Make("later", go => { go.AddComponent<AudioSource>(); go.AddComponent<delay_playsound>().life = 0.5f; });
		Player.Run(0.3f);
		// With only one clip in sounds, randomSound has to pick that clip.
		Assert.Same(clip, random.audio.clip);
		Assert.True(random.audio.isPlaying);
		// delay_playsound has a life of 0.5, so it is silent at 0.3 s and playing by 0.6 s.
		Assert.False(later.audio.isPlaying);
		Player.Run(0.3f);
		Assert.True(later.audio.isPlaying);
	}

	[Fact]
	public void LinksOpenAndTheAdvertIsDownloaded()
	{
		// Time starts paused so the link can be seen setting timeScale back to 1.
		Time.timeScale = 0;
		Button<OT_buttonURL>("link", -3, 0, b => b.url = "http://www.studio.example/more");
		Click("link");
		Assert.Equal("http://www.studio.example/more", Player.LastUrl);
		Assert.Equal(1, Time.timeScale);
		Make("sprite link", go =>
		{
			go.AddComponent<BoxCollider2D>();
			go.AddComponent<Sprite_Button>();
			go.AddComponent<Sprite_buttonURL>().url = "http://www.studio.example/sprite";
		}, 3);
		Click("sprite link");
		Assert.Equal("http://www.studio.example/sprite", Player.LastUrl);
		// Port 0 lets the system pick a free port, which LocalEndpoint reports once Start has run.
		TcpListener server = TcpListener.Create(0);
		server.Start();
		byte[] png = { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 1, 44, 0, 0, 0, 200 };
		// The task serves one connection: it waits for any request bytes, then sends a header
		// whose Content-Length equals the 24-byte body and closes the connection.
		Task.Run(() =>
		{
			using (TcpClient client = server.AcceptTcpClient())
			using (NetworkStream stream = client.GetStream())
			{
				stream.ReadAtLeast(new byte[4096], 1, false);
				stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 24\r\nConnection: close\r\n\r\n"));
				stream.Write(png);
			}
		});
		Renderer advert = Make("advert", go =>
		{
			go.AddComponent<Renderer>();
			go.AddComponent<load_Advert>().url = "http://localhost:" + ((System.Net.IPEndPoint)server.LocalEndpoint).Port + "/ad.png";
		}).renderer;
		// Polls for up to 1000 frames, 10 ms apart, until the downloaded texture appears.
		for (int i = 0; i < 1000 && advert.material.mainTexture == null; i++) { Player.Frame(); Thread.Sleep(10); }
		server.Stop();
		Assert.Equal(300, advert.material.mainTexture.width);
		Assert.Equal(200, advert.material.mainTexture.height);
		// A tap near the screen corner opens the advert's link, which is not the address the image
		// came from.
		Player.Tap(new Vector2(1, 1));
		Assert.Equal("http://www.studio.example", Player.LastUrl);
	}

	[Fact]
	public void PagesSwipeTurnByButtonAndScroll()
	{
		// Two pages of width 10, starting at x 5.
		swipe_page swipe = Make("pages", go => { swipe_page s = go.AddComponent<swipe_page>(); s.page_size = 10; s.pages = 2; }, 5).GetComponent<swipe_page>();
		Player.Frame();
		Assert.Equal(5, swipe.transform.position.x);
		Player.Touch(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(-200, 0) });
		Player.Touch(new Touch { phase = TouchPhase.Ended });
		Player.Run(1);
		// A 200-pixel swipe to the left moves to page 1, which sits one page_size left, at 5 - 10
		// = -5.
		Assert.Equal(1, swipe.page);
		Assert.Equal(-5, swipe.transform.position.x, 3);
		Button<OT_buttonPage>("next page", 0, -3, b => { b.swipe_p = swipe; b.pageDiff = 1; });
		Click("next page");
		Player.Run(1);
		Click("next page");
		Player.Run(1);
		Assert.Equal(2, swipe.page);
		// Each click turns one page, and page 2 lies at 5 - 2 * 10 = -15.
		Assert.Equal(-15, swipe.transform.position.x, 3);
		scroll_page scroll = Make("scroll", go => go.AddComponent<scroll_page>(), 0, 3).GetComponent<scroll_page>();
		Player.Frame();
		Player.Touch(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(0, 40) });
		// A 40-pixel upward drag moves the scroll from y 3 to 5, which is 0.05 per pixel.
		Assert.Equal(5, scroll.transform.position.y, 3);
		Player.Touch(new Touch { phase = TouchPhase.Ended });
		Player.Touch(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(0, 20) });
		// The second drag starts from where the first stopped, so 20 more pixels add 1.
		Assert.Equal(6, scroll.transform.position.y, 3);
	}

	[Fact]
	public void CamerasAndMapsFollowDragsTouchesAndTheEdges()
	{
		Battle();
		Transform camera = Camera.main.transform;
		float x = camera.position.x;
		Player.Drag(new Vector2(400, 400), new Vector2(420, 400), 2);
		// Dragging 20 pixels to the right moves the camera 2 units left.
		Assert.Equal(x - 2, camera.position.x, 3);
		// Adding "" makes the stored value comparable as a string.
		Assert.Equal("20", _game_variablesB.inventory_amount["warrior"] + "");
		// The touch scroller only reacts on the iPhone platform, so that platform is set just for
		// these touches and then switched back.
		Player.Platform = RuntimePlatform.IPhonePlayer;
		camera.gameObject.AddComponent<camera_drag_scroll_ios>();
		Player.Touch(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(10, 0) });
		Player.Touch(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(5, 0) });
		Player.Platform = RuntimePlatform.LinuxPlayer;
		// Together the two touches move the camera one more unit left.
		Assert.Equal(x - 3, camera.position.x, 3);

		Player.Load("empty");
		Transform edge = Make("edge", go =>
		{
			camera_edge_scroll scroll = go.AddComponent<camera_edge_scroll>();
			scroll.local = false;
			scroll.x_min = scroll.z_min = -10;
			scroll.x_max = 2;
			scroll.z_max = 10;
		}).transform;
		// The pointer sits near the right edge, so the edge scroller moves right: it has moved
		// part of the way after 0.2 s and stops at x_max 2 by 1.2 s.
		Player.Move(new Vector2(1020, 384));
		Player.Run(0.2f);
		Assert.InRange(edge.position.x, 0.5f, 1.5f);
		Player.Run(1);
		Assert.Equal(2, edge.position.x);
		Transform map = Make("map", go => go.AddComponent<clickDragMainMenu>()).transform;
		Transform limited = Make("limited", go => { translateLimits t = go.AddComponent<translateLimits>(); t.x_max = t.z_max = 1; }, 5, 0, -5).transform;
		Transform layer = Make("layer", go => go.AddComponent<Parallax_scroller>()).transform;
		Transform crate = Make("crate", go => { go.AddComponent<BoxCollider>(); go.AddComponent<clickDrag>(); }, 1, 1).transform;
		Player.Press(Player.ScreenOf(crate.gameObject));
		Player.Move(Player.ScreenOf(crate.gameObject) + new Vector2(30, 0));
		// The crate moves 10 / Screen.height world units for each dragged pixel, while the map
		// moves 0.1 per pixel, 30 * 0.1 = 3.
		Assert.Equal(1 + 30 * 10f / Screen.height, crate.position.x, 3);
		Assert.Equal(30 * 0.1f, map.position.x, 3);
		Player.Move(new Vector2(1000, 384));
		Player.Release(new Vector2(1000, 384));
		// After the move and release at x 1000, the map sits at x 10.
		Assert.Equal(10, map.position.x);
		// Starting at (5, 0, -5), x is capped at 1 and z is raised to 0.
		Assert.Equal(new Vector3(1, 0, 0), limited.position);
		Camera.main.transform.position += new Vector3(2, 0, 0);
		Player.Frame();
		// The camera moving 2 units moves the parallax layer 1, half as far.
		Assert.Equal(1, layer.position.x, 3);
	}

	[Fact]
	public void TweensFadeScaleSpinAndSlide()
	{
		OTSprite fading = Make("fading", go => { go.AddComponent<OTSprite>(); go.AddComponent<OTfadeOUT>().time = 1; }).GetComponent<OTSprite>();
		Transform grow = Make("grow", go => go.AddComponent<resize>().time = 1).transform;
		Transform pulse = Make("pulse", go => go.AddComponent<resizeLoop>().time = 1).transform;
		Transform punch = Make("punch", go => go.AddComponent<punch_scale>()).transform;
		Transform beacon = Make("beacon", go => go.AddComponent<beakon_anim>()).transform;
		Transform spin = Make("spin", go => go.AddComponent<spinScale>()).transform;
		GameObject flash = Make("flash", go => go.AddComponent<spinScaleDeactivate>());
		Transform drop = Make("drop", go => go.AddComponent<moveToPosition>(), 1, 2, 3).transform;
		Transform slide = Make("slide", go => go.AddComponent<moveToPositionHorizontal>(), 1, 2, 3).transform;
		wobble bob = Make("bob", go => go.AddComponent<wobble>()).GetComponent<wobble>();
		Player.Frame();
		Player.Frame();
		// After two frames the slide is 50 further along z; by 1.2 s it and the drop have returned
		// to (1, 2, 3).
		Assert.Equal(new Vector3(1, 2, 53), slide.position);
		Assert.InRange(drop.position.y, 40, 52);
		Assert.InRange(beacon.localScale.x, 0.1f, 0.2f);
		Assert.InRange(spin.localScale.x, 0, 0.1f);
		Player.Run(1.2f);
		Assert.InRange(punch.localScale.x, 1.09f, 1.1f);
		Assert.Equal(0, fading.alpha, 3);
		// resize reaches a scale of 1.2 by its 1-second time, while resizeLoop keeps oscillating
		// between 1 and 1.2 and keeps its iTween.
		Assert.Equal(1.2f, grow.localScale.x, 3);
		Assert.InRange(pulse.localScale.x, 1, 1.2f);
		Assert.False(flash.activeSelf);
		Assert.Equal(new Vector3(1, 2, 3), drop.position);
		Assert.Equal(new Vector3(1, 2, 3), slide.position);
		Assert.InRange(spin.localEulerAngles.z, 60, 90);
		Player.Run(2);
		// punch_scale peaks near 1.1 and is back at 1 after 3.2 s.
		Assert.Equal(1, punch.localScale.x, 3);
		Assert.NotNull(pulse.GetComponent<iTween>());
		Assert.False(bob.delaystart);
		Assert.NotEqual(0, bob.transform.position.y);
	}

	[Fact]
	public void TimedEffectsSpawnHideAndDestroy()
	{
		Transform sparkle = Player.Prefab(new GameObject("sparkle")).transform;
		GameObject healer = Make("healer", go => { healEffect heal = go.AddComponent<healEffect>(); heal.spawn_prefab = sparkle; heal.life = 1; });
		GameObject brief = Make("brief", go => go.AddComponent<countdown_destroy>().life = 0.5f);
		Renderer blink = Make("blink", go => { go.AddComponent<Renderer>(); go.AddComponent<countdown_deactivate>().countdown = 0.5f; }).renderer;
		GameObject doomed = Make("doomed", go => go.AddComponent<chanceDestroy>().destroychance = 1000);
		GameObject spared = Make("spared", go => go.AddComponent<chanceDestroy>().destroychance = 0);
		Player.Run(0.3f);
		// Comparing to null catches destroyed Unity objects, and the implicit bool conversion does
		// the same for living ones.
		Assert.True(doomed == null);
		Assert.True(spared);
		// A sparkle clone spawned within 14.15 units of the origin.
		Assert.Contains(Player.Objects, go => go.name == "sparkle(Clone)" && go.transform.position.magnitude <= 10 * 1.415f);
		Assert.True(brief);
		Assert.True(blink.enabled);
		Player.Run(0.3f);
		// countdown_destroy removes its object between 0.3 s and 0.6 s, and countdown_deactivate
		// hides the renderer within the same window.
		Assert.True(brief == null);
		Assert.False(blink.enabled);
		Player.Run(0.5f);
		// With a life of 1, the healer is gone by 1.1 s.
		Assert.True(healer == null);
	}

	[Fact]
	public void PlacementFollowsSizesRotationsAndTargets()
	{
		Transform sized = Make("sized", go => { SizeRange size = go.AddComponent<SizeRange>(); size.min = size.max = 2; }).transform;
		Transform turned = Make("turned", go => go.transform.rotation = Quaternion.Euler(0, 0, 45)).transform;
		Transform flat = Make("flat", go => { go.transform.parent = turned; go.AddComponent<rotation_zero>(); }).transform;
		Transform target = Make("target", go => go.transform.rotation = Quaternion.Euler(0, 30, 0), 4).transform;
		Transform follower = Make("follower", go =>
		{
			match_position position = go.AddComponent<match_position>();
			position.target = target;
			position.offset_y = 1;
			go.AddComponent<match_rotation>().target = target;
		}).transform;
		Transform walker = Make("walker", go => { go.AddComponent<OTSprite>(); go.AddComponent<movetowardstarget>().target = target; }).transform;
		GameObject runner = Make("runner", go => go.AddComponent<movetowardstargetAndDie>().target = target);
		Transform pointer = Make("pointer", go => go.AddComponent<map_connection_lookat>()).transform;
		pointer.GetComponent<map_connection_lookat>().LookAtPoint(target);
		moveslider slider = Make("slider", go => { go.AddComponent<GUITexture>().pixelInset = new Rect(12, 0, 5, 5); go.AddComponent<moveslider>(); }).GetComponent<moveslider>();
		Player.Frame();
		// With min and max both 2, x and z are scaled to 2 while y stays 1.
		Assert.Equal(new Vector3(2, 1, 2), sized.localScale);
		// Under a parent turned 45 degrees, rotation_zero makes the child face straight down.
		Assert.True(Vector3.Distance(-Vector3.up, flat.forward) < 0.001f);
		// The follower copies the target's position (4, 0, 0) plus offset_y 1 and copies its
		// 30-degree yaw.
		Assert.Equal(new Vector3(4, 1, 0), follower.position);
		Assert.Equal(30, follower.eulerAngles.y, 3);
		// Looking from the origin toward the target at x 4 gives a yaw of 90.
		Assert.Equal(90, pointer.eulerAngles.y, 3);
		// moveslider takes its x from the GUITexture's pixelInset x of 12.
		Assert.Equal(12, slider.position.x);
		Player.Run(3);
		Assert.True(runner == null);
		// Within 3 s, the runner is destroyed and the walker ends within 0.1 of the target's x.
		Assert.InRange(walker.position.x, 3.9f, 4);
	}

	[Fact]
	public void HealthBarsAndExplosionsFollowTheirEvents()
	{
		health life = null;
		health_bar bar = null;
		Make("unit", go =>
		{
			life = go.AddComponent<health>();
			GameObject shown = new GameObject("bar");
			shown.transform.parent = go.transform;
			shown.AddComponent<match_position>();
			bar = shown.AddComponent<health_bar>();
			bar.e = new GameObject("fill");
			bar.health_bar_frame = new GameObject("frame");
			bar.health_bar_frame.SetActive(false);
		}, 2);
		Player.Frame();
		// The frame stays hidden until hitpoints change.
		Assert.False(bar.health_bar_frame.activeSelf);
		life.hitpoints = 25;
		Player.Frame();
		Assert.True(bar.health_bar_frame.activeSelf);
		// 25 hitpoints give a fill x scale of 0.25, and match_position keeps the bar at the unit's
		// position (2, 0, 0).
		Assert.Equal(0.25f, bar.e.transform.localScale.x);
		Assert.Equal(new Vector3(2, 0, 0), bar.transform.position);
		Transform boom = Player.Prefab(new GameObject("boom")).transform;
		GameObject bullet = Make("bullet", go => go.AddComponent<bullet_explode_collision>().explosionPrefab = boom);
		// The explosion spawns at the first contact point with its up axis along the normal, and
		// the bullet is destroyed.
		bullet.SendMessage("OnCollisionEnter", new Collision { contacts = new[] { new ContactPoint { point = new Vector3(1, 2, 3), normal = Vector3.right } } });
		Player.Frame();
		Transform blast = Find("boom(Clone)").transform;
		Assert.Equal(new Vector3(1, 2, 3), blast.position);
		Assert.True(Vector3.Distance(Vector3.right, blast.up) < 0.001f);
		Assert.True(bullet == null);
	}

	[Fact]
	public void ReadoutsShowFramesPerSecondAndVisibleUnitsAndBuildings()
	{
		Battle();
		Player.Run(5.1f);
		// After more than five seconds the FPS readout shows 60.00.
		Assert.Contains(Player.Gui, g => g.text == "60.00");
		GameObject[] defenders = GameObject.FindGameObjectsWithTag("defender");
		// The last GUI entry is one more than the defender count; numeric addition happens before
		// "" is appended, so 5 + 1 + "" gives "6", not "51".
		Assert.Equal(defenders.Length + 1 + "", Player.Gui.Last().text);
		defenders[0].GetComponent<health>().hitpoints = 0;
		Player.Run(0.1f);
		// Setting one defender's hitpoints to 0 lowers the count by one within 0.1 s.
		Assert.Equal(defenders.Length + "", Player.Gui.Last().text);
	}
}
