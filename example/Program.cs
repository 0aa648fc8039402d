// A short host that does the engine's part. It builds each scene in code with just the
// objects the scripts look up and the components the scene would hold (public fields set as an
// inspector would, blank placeholder textures), runs frames and takes typed commands.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Runs the start scene, then reads one command a line until input ends; a number that fails to
	/// parse only prints a message, and other exceptions are not caught here.
	/// </summary>
	public static void Main()
	{
		// Start leaves Premenu built but not yet awake: its scripts get Awake and Start on the
		// next frame that a wait, click or drag runs.
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try { Command(line); }
			catch (FormatException) { Console.WriteLine("not a number: " + line); }
		}
	}

	// Loads Premenu at 1280x720.
	public static void Start()
	{
		// These are set before any scene, since GUITexture screen rectangles scale viewport
		// positions by these sizes.
		Screen.width = 1280;
		Screen.height = 720;
		Scene("Premenu", PremenuScene);
		Scene("Menu", MenuScene);
		Scene("Loading", () => Make("Loading").AddComponent<loading>());
		for (int n = 1; n <= 10; n++)
		{
			// Each pass gets a fresh copy, so each builder keeps its own number; capturing n
			// itself would give every level the 11 left after the loop.
			int level = n;
			Scene("LEVEL" + n, () => LevelScene(level));
		}
		// LoadLevel only records the name; this Frame builds Premenu at its end.
		Application.LoadLevel("Premenu");
		Engine.Frame();
	}

	/// <summary>
	/// Registers a builder under the scene name, replacing any earlier one, and prints a header
	/// each time the scene is built.
	/// </summary>
	static void Scene(string name, Action build) => Engine.scenes[name] = () =>
	{
		Console.WriteLine("== scene " + name + " ==");
		build();
	};

	public static void Command(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		if (w[0] == "wait" && w.Length == 2)
		{
			// Runs frames until the seconds pass: wait 1 at 0.02 seconds a frame runs 50 frames,
			// and the 0.001 margin stops float rounding from adding a 51st; zero or less runs
			// none.
			for (float t = 0; t < F(w[1]) - 0.001f; t += Time.deltaTime) Engine.Frame();
			return;
		}
		// A name is looked up only when given, and GameObject.Find skips inactive objects, so a
		// hidden screen or button reports not found.
		GameObject g = w.Length > 1 ? GameObject.Find(w[1]) : null;
		if (w.Length > 1 && g == null) Console.WriteLine("not found: " + w[1]);
		else if (g != null && (w[0] == "click" || w[0] == "drag") && g.guiTexture == null) Console.WriteLine(w[1] + " has no GUITexture");
		else if (w[0] == "click" && w.Length == 2) Press(g, 0);
		else if (w[0] == "drag" && w.Length == 3) Press(g, F(w[2]));
		else if (w[0] == "move" && w.Length == 5) g.transform.position = new Vector3(F(w[2]), F(w[3]), F(w[4]));
		else if (w[0] == "show" && w.Length == 2) Console.WriteLine(Show(g));
		else Console.WriteLine("commands: wait S, click NAME, drag NAME DX, move NAME X Y Z, show NAME");
	}

	/// <summary>
	/// Invariant culture keeps the decimal point a dot whatever the machine's locale; bad text
	/// throws the FormatException that Main reports.
	/// </summary>
	static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	// Presses at the centre of its GUITexture, moves dx pixels over five frames and releases.
	static void Press(GameObject g, float dx)
	{
		// Viewport position times screen size plus inset: Level1 at .12 .58 with the default 96x80
		// starts at 153.6, 417.6, so the press lands at 201.6, 457.6.
		Rect r = g.guiTexture.GetScreenRect();
		Engine.Press(new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0));
		// The press counts only during this frame, when the nearest GUITexture under the point
		// receives OnMouseDown.
		Engine.Frame();
		// A drag spreads dx over five frames, 128 pixels each for dx 640; a click skips this loop.
		for (int i = 0; i < 5 && dx != 0; i++)
		{
			Input.mousePosition.x += dx / 5;
			Engine.Frame();
		}
		// OnMouseUp goes, on the next frame, to the object that took the press, even if the mouse
		// has left it.
		Engine.Release();
		Engine.Frame();
	}

	static string Show(GameObject g)
	{
		string s = g.name + " position " + g.transform.position;
		if (g.guiTexture) s += " inset " + g.guiTexture.pixelInset + " texture " + (g.guiTexture.texture ? g.guiTexture.texture.name : "none") + " alpha " + g.guiTexture.color.a;
		if (g.guiText) s += " text \"" + g.guiText.text + "\" fontSize " + g.guiText.fontSize;
		Renderer renderer = g.GetComponent<Renderer>();
		if (renderer) s += " alpha " + renderer.material.color.a + " offset " + renderer.material.mainTextureOffset;
		if (g.rigidbody) s += " spin " + g.rigidbody.angularVelocity.magnitude + (g.rigidbody.isKinematic ? " kinematic" : "");
		return s;
	}

	/// <summary>
	/// The parent is set before the position, so x, y and z are world coordinates: the position
	/// setter subtracts the parent's position.
	/// </summary>
	static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.parent = parent;
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	// Each spec is "name x y [width height [z]]": viewport position, inset size at 1280x720, depth.
	static Transform Group(string name, params string[] specs)
	{
		Transform group = Make(name).transform;
		foreach (string spec in specs)
		{
			string[] p = spec.Split(' ');
			// Depth defaults to 1 and size to 96x80; a press goes to the GUITexture of highest z,
			// so Splash at 9 covers the rest and Menubg at -1 lies under them.
			var t = Make(p[0], group, F(p[1]), F(p[2]), p.Length > 5 ? F(p[5]) : 1).AddComponent<GUITexture>();
			t.pixelInset = new Rect(0, 0, p.Length > 3 ? F(p[3]) : 96, p.Length > 4 ? F(p[4]) : 80);
			t.texture = new Texture { name = p[0] };
		}
		return group;
	}

	static GUIText Text(string name, Transform parent, float x, float y) => Make(name, parent, x, y).AddComponent<GUIText>();

	/// <summary>
	/// Gives the first active object of that name in creation order; a name that is absent or
	/// inactive throws a NullReferenceException here.
	/// </summary>
	static GUITexture Find(string name) => GameObject.Find(name).guiTexture;

	static void PremenuScene()
	{
		GameObject plane = Make("Plane");
		plane.AddComponent<Renderer>().material.color = new Color(1, 1, 1, 0);
		plane.AddComponent<Premenu>();
	}

	static void MenuScene()
	{
		Make("Ads").AddComponent<MTSAdsManager>();
		Group("Splashscreen", "Splash 0 0 640 360 9");
		// Splash has to be built first, since the lookups here find only objects that already
		// exist and are active.
		GameObject.Find("Splash").AddComponent<SplasLoading>().SplasScreen = Find("Splash");
		Group("Background", "Menubg 0 0 1280 720 -1");
		Text("Cash", null, 0.85f, 1.5f);
		var menu = Make("Menu").AddComponent<Menu>();
		menu.gameObject.AddComponent<AudioSource>();
		menu.Menugroup = Group("Menugroup", "Play .40 -1.5 256", "Moregames .62 -1.5", "Footerup 0 1.5 1280 86", "Footerdown 0 -1.5 1280 40", "Facebook .75 .72", "promo .62 .72");
		menu.promo = Find("promo");
		menu.Settingsgroup = Group("Settingsgroup", "Sound .02 .72", "Sethome .12 .72");
		menu.Settingsgroup.gameObject.AddComponent<Settings>();
		var sound = GameObject.Find("Sound").AddComponent<SoundOnOff>();
		sound.onTexture = new Texture { name = "On" };
		sound.OffTexture = new Texture { name = "Off" };
		menu.Levelgroup = Group("Levelgroup", "Levelbg .1 .2 1024 400 0", "Levelhome .88 .72", "Levelplay .45 .2 128", "Levelnext .88 .42", "Levelprevious .02 .42");
		menu.Levelgroup.gameObject.AddComponent<Levels>();
		// Level6 to Level10 sit one screen to the right, so Levelnext brings them in.
		menu.Levelsparent = Group("LevelsDrag", "Level1 .12 .58", "Level2 .27 .58", "Level3 .42 .58", "Level4 .57 .58", "Level5 .72 .58",
			"Level6 1.12 .58", "Level7 1.27 .58", "Level8 1.42 .58", "Level9 1.57 .58", "Level10 1.72 .58");
		GameObject.Find("Levelbg").AddComponent<Levelsdrag>().Parent = menu.Levelsparent;
		menu.Upgradegroup = Group("Upgradegroup", "Select .25 .2", "Status .30 .85", "Next .65 .42", "Previous .25 .42", "Trainname .50 .85", "Upgradehome .85 .2", "Upgradebuy .65 .2");
		menu.Upgradegroup.gameObject.AddComponent<Upgradepage>();
		menu.Storegroup = Group("Storegroup", "Storehome .02 .2", "btn1 .32 .72", "btn2 .42 .72", "btn3 .52 .72");
		menu.Storegroup.gameObject.AddComponent<Storepage>();
		var store = menu.Storegroup.gameObject.AddComponent<JStore>();
		store.btn1 = Find("btn1");
		store.btn2 = Find("btn2");
		store.btn3 = Find("btn3");
		var engines = Make("Trainengines").AddComponent<Trainenginechange>();
		engines.Unlock = new Texture { name = "Unlock" };
		engines.Locked = new Texture { name = "Locked" };
		engines.Buy = new Texture { name = "Buy" };
		GameObject bogies = Make("Trainbogies");
		bogies.AddComponent<Bogiechange>();
		// Children are added in order 1 to 5 because changeengine and Changebogies match each
		// child's position to Menu.Trainnumber; only the first of each starts active.
		for (int n = 1; n <= 5; n++)
		{
			Make("Engine" + n, engines.transform).SetActive(n == 1);
			Make("Bogie" + n, bogies.transform).SetActive(n == 1);
		}
		Make("Train", null, 0, 0, 0, "Playerbody");
		Make("Body_Main01", null, 0, 1, 0);
		Make("Front", null, 0, 1, 5);
		Make("Intro", null, 0, 3, -15);
		Make("camview2", null, 8, 2, 0);
		Make("camview3", null, -8, 2, 0);
		Make("camview4", null, 0, 2, 12);
		Make("camview5", null, 6, 3, 6);
		Make("camviewtop", null, 0, 20, 0);
		Make("Camera", null, 0, 5, -20, "MainCamera").AddComponent<Menucam>();
		GameObject wheels = Make("Wheels");
		wheels.AddComponent<Rigidbody>();
		wheels.AddComponent<Menumove>();
	}

	static void LevelScene(int level)
	{
		Make("Ads").AddComponent<OBMENOAdsManager>();
		for (int i = 1; i <= 3; i++) Make("Campoint" + i, null, 10 * i - 20, 5, -10);
		GameObject camera = Make("Camera", null, 0, 5, -10, "MainCamera");
		camera.AddComponent<Intro>();
		// A disabled script still gets Awake, but no Start or Update until it is enabled.
		camera.AddComponent<camfollow>().enabled = false;
		GameObject train = Make("Train", null, 0, 0, 0, "Playerbody");
		// Boxes overlap when each axis distance is under half the summed sizes: along z that is (4
		// + 2) / 2 = 3, so Backcheck1 at 20 holds the train strictly between z 17 and 23.
		train.AddComponent<Collider>().size = new Vector3(2, 2, 4);
		train.AddComponent<Move>();
		train.AddComponent<Backcheck>();
		train.AddComponent<Camcheck>();
		// The track runs along z; the train is moved onto each box in turn.
		Box("Backcheck1", 20, "Untagged");
		Box("Camtrigger", 40, "Camtrigger");
		Box("Subwayenter", 60, "Subwayenter");
		Box("Subwayexit", 80, "Subwayexit");
		Box("Nearfinish", 100, "Nearfinish");
		Transform rocks = Make("Rocks").transform;
		Make("Rock1", rocks, 3, 10, 120);
		Make("Rock2", rocks, -3, 10, 120);
		Box("Rockfall", 120, "Untagged").AddComponent<Rockfall>().Objects = rocks;
		GameObject arrows = Make("Arrows", null, 0, 0, 30);
		arrows.AddComponent<Renderer>();
		arrows.AddComponent<ArrowPanelAnimation>();
		Group("Controls", "Left .02 .02", "Right .12 .02", "Accel .88 .02", "Basetexture 0 0 1280 100 0");
		var complete = Make("Levelcomplete").AddComponent<Levelcomplete>();
		complete.gameObject.AddComponent<AudioSource>();
		complete.Levelgroup = Group("Completegroup", "Bg 0 0 1280 720 0", "Footerup 0 1.5 1280 86", "Footerdown 0 -1.5 1280 40", "Restart .20 -1", "Moregames .45 -1", "Next .70 -1",
			"Scorepopup .3 -1 512 256", "Gametext .3 -1 512 100", "Facebook .1 -1", "runrun3d2Gui .85 -1");
		// Moved under Levelcomplete, so deactivating that object also hides and halts the whole
		// group.
		complete.Levelgroup.parent = complete.transform;
		complete.runrun3d2Gui = Find("runrun3d2Gui");
		Text("Levelscore", complete.transform, -1, .45f);
		Text("Totalscore", complete.transform, -1, .40f);
		Text("Cash", complete.transform, -1, .35f);
		Transform fail = Group("Levelfail", "Bg 0 0 1280 720 0", "Title .3 1.5 512 128", "Home .45 -1", "Moregames .45 -1.5", "Restart .45 -1", "Box .3 .2 512 400 0");
		fail.gameObject.AddComponent<Levelfail>();
		var target = Box("Finish", 150, "Untagged").AddComponent<Leveltarget>();
		target.Levelscore = 105 * level;
		// At 0.02 seconds a frame, 60 seconds are 3000 frames.
		target.Timeseconds = 60;
		target.Levelcompletescreen = complete.gameObject;
		target.Levelfailscreen = fail.gameObject;
		// Both screens wait, inactive, until the level ends.
		complete.gameObject.SetActive(false);
		fail.gameObject.SetActive(false);
	}

	static GameObject Box(string name, float z, string tag)
	{
		// Each box is a 10 x 10 x 2 trigger centred on the track at that z, with the given tag.
		GameObject box = Make(name, null, 0, 0, z, tag);
		box.AddComponent<Collider>().size = new Vector3(10, 10, 2);
		return box;
	}
}
