// The start: does the engine's part that Unity would, and builds in code the scenes that the editor
// made. It loads the Menu scene, then plays the commands typed on standard input, one a line.
using System;
using System.Globalization;
using UnityEngine;

// Game.Start only builds the Menu scene. Its scripts get Awake and Start on the first frame that a
// command steps, so nothing runs until the first wait or tap. The loop ends when standard input
// ends.
Game.Start();
string line;
while ((line = Console.ReadLine()) != null) Game.Command(line);

public static class Game
{
	/// <summary>
	/// Every wait is cut into steps of this length, and a tap takes one such frame, so game time
	/// moves in thirtieths of a second.
	/// </summary>
	const float Frame = 1 / 30f;

	public static void Start()
	{
		Engine.Register("Menu", MenuScene);
		// Loading is one object holding the loading script, whose Start asks for
		// loading.levelname. Engine.Step then opens that level at the end of the same frame.
		Engine.Register("Loading", () => Obj("Loading", null, 0, 0).AddComponent<loading>());
		for (int n = 1; n <= 10; n++)
		{
			// Each pass takes its own copy, so each lambda builds its own level. Capturing the
			// loop variable instead would give every lambda the value after the loop, 11.
			int level = n;
			Engine.Register("LEVEL" + n, () => LevelScene(level));
		}
		Engine.Load("Menu");
	}

	/// <summary>
	/// tap NAME, wait SECONDS, arrive (the train enters the level's target) or screen.
	/// </summary>
	public static void Command(string line)
	{
		Console.WriteLine("> " + line);
		// A limit of two keeps everything after the first space as one argument, so a name that
		// contains spaces stays whole.
		var words = line.Split(' ', 2);
		switch (words[0])
		{
			case "tap":
				// Find skips inactive objects and those under inactive parents, so a name on a
				// hidden screen reads as not on screen.
				var target = GameObject.Find(words[1]);
				if (Shown(target)) Engine.Tap(Middle(target));
				else Console.WriteLine(words[1] + " is not on screen");
				break;
			case "wait":
				// Seconds become a rounded count of frames: wait 4 gives 4 / (1/30) = 120 steps,
				// wait 0.1 gives 3, and a wait under one sixtieth of a second gives none.
				for (int i = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Frame); i > 0; i--) Engine.Step(Frame);
				break;
			case "arrive":
				// After the level's scene is replaced, the destroyed Leveltarget compares equal to
				// null, so arrive from the menu reports that no level is open. OnTriggerEnter does
				// not use its collider argument.
				if (Leveltarget.mee != null) Leveltarget.mee.OnTriggerEnter(null);
				else Console.WriteLine("no level is open");
				break;
			case "screen":
				// Lists only elements on active objects whose alpha is above zero and whose middle
				// is on screen. A text prints its string and a texture prints its art's name;
				// these scenes leave the art unset, so TrimEnd drops the trailing space.
				foreach (var e in UnityEngine.Object.FindObjectsOfType<GUIElement>())
				{
					var p = e.transform.position;
					if (e.color.a > 0 && Shown(e.gameObject))
						Console.WriteLine($"{e.gameObject.name} ({p.x:0.00}, {p.y:0.00}) {(e as GUIText)?.text ?? (e as GUITexture).texture?.name}".TrimEnd());
				}
				break;
			default:
				Console.WriteLine("commands: tap NAME, wait SECONDS, arrive, screen");
				break;
		}
	}

	/// <summary>
	/// Whether the object is active and the middle of its GUI element is on screen.
	/// </summary>
	public static bool Shown(GameObject o) => o != null && new Rect(0, 0, Screen.width, Screen.height).Contains(Middle(o));

	static Vector2 Middle(GameObject o)
	{
		var p = o.transform.position;
		// A texture's middle is that of its screen rectangle. Any other object counts as the point
		// at its position, taken as a fraction of the screen. For example, Level1 at x 0.12 gives
		// 0.12 * 1280 = 153.6, plus half of its 128-pixel inset, 217.6.
		var r = o.guiTexture != null ? o.guiTexture.GetScreenRect() : new Rect(p.x * Screen.width, p.y * Screen.height, 0, 0);
		return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
	}

	static GameObject Obj(string name, Transform parent, float x, float y)
	{
		var o = new GameObject(name);
		// The parent is set before the local position, so x and y are offsets from the parent, in
		// fractions of the screen.
		o.transform.parent = parent;
		o.transform.localPosition = new Vector3(x, y, 0);
		return o;
	}

	/// <summary>
	/// A GUI texture of the given size on a 1280x720 screen. The art is blank.
	/// </summary>
	static GameObject Tex(string name, Transform parent, float x, float y, float width, float height)
	{
		var o = Obj(name, parent, x, y);
		// The inset starts at the position, so the texture's lower-left corner sits at x, y and
		// the texture reaches width by height pixels up and to the right.
		o.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, width, height);
		return o;
	}

	/// <summary>
	/// A panel's group, waiting below the screen with the script that slides it.
	/// </summary>
	static Transform Panel<T>(string name) where T : Component, new()
	{
		// A y of -1 puts the group one screen height below, so all its children stay off screen
		// until the panel's script moves the group to 0.
		var o = Obj(name, null, 0, -1);
		o.AddComponent<T>();
		return o.transform;
	}

	static void InApps() =>
		Obj("IntegerInApps", null, 0, 0).AddComponent<IntegerInApps>().allSkus = new[] { "noads", "unlockalllevels", "unlockalltrains" };

	static void MenuScene()
	{
		var menuObject = Obj("Menu", null, 0, 0);
		menuObject.AddComponent<AudioSource>();
		var menu = menuObject.AddComponent<Menu>();
		Tex("Menubg", null, 0, 0, 1280, 720);
		Obj("Cash", null, 0.2f, 1.5f).AddComponent<GUIText>();
		var m = menu.Menugroup = Obj("Menugroup", null, 0, 0).transform;
		Tex("Footerup", m, 0.2f, -1.5f, 192, 40);
		Tex("Play", m, 0.42f, -1.5f, 224, 112);
		Tex("Settings", m, 0.05f, -1.5f, 96, 96);
		Tex("Money", m, 0.02f, -1.5f, 192, 48);
		Tex("ratepoup", m, 0.85f, -1.5f, 96, 96);
		Tex("Sethome", menu.Settingsgroup = Panel<Settings>("Settingsgroup"), 0.88f, 0.82f, 96, 96);
		var s = menu.Storegroup = Panel<Storepage>("Storegroup");
		Tex("Storehome", s, 0.88f, 0.82f, 96, 96);
		Tex("Storemoregames", s, 0.1f, 0.5f, 192, 96);
		Tex("Noads", s, 0.3f, 0.5f, 192, 96);
		Tex("Unlockalllevelss", s, 0.5f, 0.5f, 192, 96);
		Tex("Unlockalltrains", s, 0.7f, 0.5f, 192, 96);
		var l = menu.Levelgroup = Panel<Levels>("Levelgroup");
		Tex("Levelbg", l, 0, 0, 1280, 720);
		Tex("Levelhome", l, 0.88f, 0.82f, 96, 96);
		Tex("Levelplay", l, 0.42f, 0.08f, 224, 112);
		Tex("Levelnext", l, 0.9f, 0.45f, 96, 96);
		Tex("Levelprevious", l, 0.02f, 0.45f, 96, 96);
		Tex("unlock_lvls", l, 0.75f, 0.08f, 192, 96);
		var strip = menu.Levelsparent = Tex("LevelsDrag", l, 0, 0, 0, 0).transform;
		// Five levels fit on a page, 0.16 apart, and each further five sit a whole screen width to
		// the right. Level5 is at 0.12 + 4 * 0.16 = 0.76, and Level6 is at 0.12 + 1 = 1.12, off
		// screen until the strip moves.
		for (int i = 0; i < 10; i++) Tex("Level" + (i + 1), strip, 0.12f + i % 5 * 0.16f + i / 5, 0.45f, 128, 128);
		var u = menu.Upgradegroup = Panel<Upgradepage>("Upgradegroup");
		Tex("Upgradehome", u, 0.88f, 0.82f, 96, 96);
		Tex("ulock_trains", u, 0.75f, 0.08f, 192, 96);
		Tex("Select", u, 0.42f, 0.05f, 224, 112);
		Tex("Status", u, 0.42f, 0.22f, 224, 48);
		Tex("Next", u, 0.9f, 0.45f, 96, 96);
		Tex("Previous", u, 0.02f, 0.45f, 96, 96);
		Tex("Trainname", u, 0.42f, 0.75f, 224, 48);
		Tex("Upgradebuy", u, 0.1f, 0.08f, 192, 96);
		// These holders have zero size. Trainenginechange and Bogiechange pick among their
		// children by index, so the children must be added in train order.
		var engines = Tex("Trainengines", u, 0.3f, 0.4f, 0, 0);
		var change = engines.AddComponent<Trainenginechange>();
		// The tests tell the Select button's state by these two texture names.
		change.Unlocktexture = new Texture { name = "Unlock" };
		change.Locktexture = new Texture { name = "Lock" };
		var bogies = Tex("Bogies", u, 0.3f, 0.3f, 0, 0);
		bogies.AddComponent<Bogiechange>();
		for (int i = 1; i <= 5; i++)
		{
			Tex("Engine" + i, engines.transform, 0, 0, 512, 160);
			// Only the first bogie starts active, while all five engines do until changeengine
			// runs.
			Tex("Bogie" + i, bogies.transform, 0, 0, 512, 64).SetActive(i == 1);
		}
		InApps();
	}

	static void LevelScene(int n)
	{
		Tex("Basetexture", null, 0, 0, 1280, 16);
		Tex("Left", null, 0.02f, 0.03f, 96, 64);
		Tex("Right", null, 0.12f, 0.03f, 96, 64);
		Tex("Accel", null, 0.85f, 0.03f, 128, 64);
		InApps();
		var target = Obj("Leveltarget", null, 0, 0).AddComponent<Leveltarget>();
		target.Timeseconds = 60;
		// Level n is worth 100 * n points, so LEVEL2 gives 200.
		target.Levelscore = 100 * n;
		var win = target.Levelcompletescreen = Obj("Levelcomplete", null, 0, 0);
		win.AddComponent<AudioSource>();
		var g = win.AddComponent<Levelcomplete>().Levelgroup = Obj("Levelgroup", win.transform, 0, 0).transform;
		Tex("Bg", g, 0, 0, 1280, 720);
		// The win screen's buttons wait at y -1, below the screen, and the two score texts wait at
		// x -1, to its left.
		Tex("Next", g, 0.6f, -1, 160, 96);
		Tex("Restart", g, 0.3f, -1, 160, 96);
		Tex("Scorepopup", g, 0.3f, -1, 512, 192);
		Tex("Gametext", g, 0.3f, -1, 512, 64);
		Tex("Facebookl", g, 0.05f, -1, 160, 96);
		Tex("noads_btn", g, 0.8f, 0.5f, 160, 96);
		Tex("Noads", g, 0.8f, 0.65f, 160, 64);
		Obj("Levelscore", win.transform, -1, 0.45f).AddComponent<GUIText>();
		Obj("Totalscore", win.transform, -1, 0.38f).AddComponent<GUIText>();
		var fail = target.Levelfailscreen = Obj("Levelfail", null, 0, 0);
		fail.AddComponent<Levelfail>();
		Tex("Bg", fail.transform, 0, 0, 1280, 720);
		Tex("Title", fail.transform, 0.3f, -1, 512, 128);
		Tex("Home", fail.transform, 0.3f, -1, 160, 96);
		Tex("Restart", fail.transform, 0.55f, -1, 160, 96);
		Tex("noads_btn", fail.transform, 0.8f, 0.15f, 160, 96);
		Tex("Noads", fail.transform, 0.8f, 0.3f, 160, 64);
		// Both screens start inactive, which also hides them from Find. Leveltarget activates one
		// of them when the level ends.
		win.SetActive(false);
		fail.SetActive(false);
	}
}
