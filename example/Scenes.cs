// The scenes, built in code as the engine would load them: the object names that the scripts look up,
// placeholder textures and clips named after their fields, and inspector values that make each script run.
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Player.Scene("menu", Menu);
		Player.Scene("Loading", LoadingScreen);
		Player.Scene("TruckSelection", TruckSelection);
		Player.Scene("SelectLevel", SelectLevel);
		// Levels 1 to 8 share one builder, so every level scene starts with the same objects.
		for (int i = 1; i <= 8; i++)
			Player.Scene("level" + i, Level);
	}

	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0)
	{
		// The constructor adds the object to Player.objects, so it joins the scene being built;
		// with no parent, this position is the world position.
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	static T Add<T>(string name) where T : Component, new()
	{
		// Every component gets an object of its own, with the given name, which is the name
		// GameObject.Find looks up.
		return Obj(name).AddComponent<T>();
	}

	static Texture2D Tex(string name, int width = 64, int height = 64)
	{
		return new Texture2D(width, height) { name = name };
	}

	// A GUITexture sized by its pixel inset alone (scale 0), the inset as authored: the texture's size.
	static GUITexture Gui(string name, float x, float y, int width, int height, float alpha = 0.5f)
	{
		GUITexture g = Obj(name, x, y).AddComponent<GUITexture>();
		g.transform.localScale = new Vector3(0, 0, 0);
		g.texture = Tex(name, width, height);
		// With scale 0, GetScreenRect reduces to position times screen size plus the inset:
		// carText at (0.198, 0.798) gives [253.44 638.4 300 60].
		g.pixelInset = new Rect(0, 0, width, height);
		// The alpha goes into color.a, which Show prints and a fade tween changes.
		g.color = new Color(0.5f, 0.5f, 0.5f, alpha);
		return g;
	}

	static void Box(string name, float x, float y, float width = 100, float height = 100)
	{
		// The box is centred on the position: nxt covers x 1100 to 1200 and y 200 to 300, where a
		// camera ray from that screen point hits it.
		Obj(name, x, y).AddComponent<Collider>().size = new Vector3(width, height, 1);
	}

	static AudioSource Audio(Component owner, string clip)
	{
		AudioSource source = owner.gameObject.AddComponent<AudioSource>();
		// The clip's name is what AudioSource.Play prints after "sound".
		source.clip = new AudioClip { name = clip };
		return source;
	}

	static void Sounds()
	{
		SoundManager sounds = Add<SoundManager>("SoundManager");
		// The manager's own source gets the clip named "-", besides the five clips aClip1 to
		// aClip5.
		Audio(sounds, "-");
		sounds.aClip = new AudioClip[5];
		for (int i = 0; i < 5; i++)
			sounds.aClip[i] = new AudioClip { name = "aClip" + (i + 1) };
	}

	// The widgets wait off screen for the menu's tweens; carText, which no tween moves, stands in its place.
	static void Menu()
	{
		Add<menu>("menu");
		Gui("MenuBg", 0, 0, 1280, 800, 0);
		// Scale 0.5 by 0.3 adds half the screen in width and 0.3 of it in height: the rect is
		// [-166.4 1080 1240 440], which lies above the 800-pixel screen.
		Gui("Title", 0.12f, 1.5f, 600, 200, 0).transform.localScale = new Vector3(0.5f, 0.3f, 0);
		Gui("carText", 0.198f, 0.798f, 300, 60);
		Gui("stick", 1.5f, 0.5f, 60, 240);
		foreach (string name in new string[] { "vehicle", "threeDText", "PlayBtn", "SettingsBtn", "mgames", "help", "lBoard", "Achivements", "rateUs", "BuyPro" })
			Gui(name, 1.5f, 0.5f, 200, 80);
	}

	static void LoadingScreen()
	{
		Add<loadingAdjust>("loadingAdjust").loadingScene = 1;
		Gui("BlackBG", 0, 0, 64, 64);
		Gui("MTS_LOGO", 0.35f, 0.4f, 400, 200);
		Add<Loading>("Loading");
	}

	static void TruckSelection()
	{
		SelectCar car = Add<SelectCar>("SelectCar");
		car.Bikes = Obj("Bikes", -30);
		car.next = new GUIStyle();
		car.prev = new GUIStyle();
		Gui("Title_Upgrade", 0.3f, 0.8f, 500, 120, 0).transform.localScale = new Vector3(0.4f, 0.2f, 0);
		Gui("Btn_Back", -0.5f, 0.01f, 160, 80);
		Gui("Store", 1.5f, 0.5f, 200, 80);
		Box("nxt", 1150, 250);
		Box("prev", 100, 250);
		Box("moregames", 640, 100, 160, 80);
		// Camera.main finds this camera; its rays start at z -10 and run along +z, so the boxes at
		// z 0 lie ahead of them.
		Obj("Camera", 0, 0, -10).AddComponent<Camera>();
		Sounds();
		Add<RotateTruck>("RotateTruck");
		Add<carRevolveAnim>("carRevolveAnim").y = 1;
	}

	// Eight level cards, 320 design pixels apart.
	static void SelectLevel()
	{
		LevelController levels = Add<LevelController>("LevelController");
		Audio(levels, "LevelController");
		levels.TEX_FADE = Tex("TEX_FADE");
		levels.TEX_SETTING = Tex("TEX_SETTING");
		levels.TEX_SETTING_TITLE = Tex("TEX_SETTING_TITLE");
		levels.TEX_ON = Tex("TEX_ON");
		levels.TEX_OFF = Tex("TEX_OFF");
		levels.BTN_CLOSE = new GUIStyle();
		Gui("settingsBtn", -0.5f, 0.85f, 96, 96);
		Gui("moregames", 1.5f, 0.85f, 200, 96);
		Gui("selectlevelTitle", 0.35f, 0.85f, 400, 100, 0).transform.localScale = new Vector3(0.3f, 0.1f, 0);
		Add<LeanTweenManager>("LeanTweenManager");
		Add<SwipeControl>("SwipeControl");
		SwipeManager swipe = Add<SwipeManager>("SwipeManager");
		swipe.minXPos = -100;
		swipe.maxXPos = 1500;
		swipe.TEX_LOCK = Tex("TEX_LOCK");
		swipe.TEX_GLOW = Tex("TEX_GLOW");
		swipe.levels = new Texture2D[8];
		swipe.obj = new Transform[8];
		for (int i = 0; i < 8; i++)
		{
			swipe.levels[i] = Tex("levels" + i);
			// Both arrays hold eight entries, one texture and one SwipeGUI object per card, with
			// the objects named 0 to 7.
			swipe.obj[i] = Add<SwipeGUI>(i.ToString()).transform;
		}
	}

	static void Level()
	{
		GameObject controls = Obj("NewPlayareabtns");
		multitouch pedals = Add<multitouch>("multitouch");
		Audio(pedals, "multitouch");
		pedals.GDrivee = Gui("GDrivee", 0.85f, 0.05f, 128, 160);
		pedals.Gbrake = Gui("Gbrake", 0.5f, 0.05f, 128, 160);
		// Both pedals become children of NewPlayareabtns, so deactivating it makes them inactive
		// as well; it sits at the origin, so their positions keep their values.
		pedals.GDrivee.transform.parent = pedals.Gbrake.transform.parent = controls.transform;
		pedals.TexBrakeDrive = new Texture2D[] { Tex("DrivePressed"), Tex("DriveReleased"), Tex("BrakePressed"), Tex("BrakeReleased") };
		pedals.RearDisplay = Obj("RearDisplay");
		GUITexture timer = Gui("timerBG", 0.4f, 0.9f, 256, 64);
		changetexture gears = Add<changetexture>("changetexture");
		gears.gearset = Gui("gearset", 0.02f, 0.05f, 128, 256);
		gears.gear = Gui("gear", 0.02f, 0.05f, 64, 128).gameObject;
		PauseController pause = Add<PauseController>("PauseController");
		pause.NewPlayareabtns = controls;
		pause.timerBG = timer.gameObject;
		// This is the box that the host's hit command passes to OnTriggerEnter.
		Box("COLLIDER", 640, 400);
		// These colliders keep the default 1 by 1 by 1 size at the origin.
		Add<MoneyScript>("moneyBundle").gameObject.AddComponent<Collider>();
		for (int i = 1; i <= 6; i++)
			Add<moveCarNow>("trigger" + i).gameObject.AddComponent<Collider>();
		StarEffect star = Add<StarEffect>("StarEffect");
		star.StarSheet = Tex("StarSheet", 400, 100);
		star.colCount = 4;
		star.EffectPosition = new Vector2(540, 300);
		TapTutorial tutorial = Add<TapTutorial>("TapTutorial");
		tutorial.gameObject.AddComponent<Renderer>();
		tutorial.TEX_HAND = new Texture2D[] { Tex("TEX_HAND0"), Tex("TEX_HAND1") };
		Transform turned = Obj("RotationParent").transform;
		turned.Rotate(0, 200, 0);
		for (int mode = 0; mode < 3; mode++)
		{
			RotationController rotation = Add<RotationController>("RotationController" + mode);
			rotation.myRotationObject = mode;
			rotation.myRotationSpeed = 90;
		}
		Transform child = GameObject.Find("RotationController1").transform;
		// Under RotationParent, controller 1 ends up turned 230 degrees about y in all, 200 from
		// its parent and 30 of its own; controllers 0 and 2 stay unturned.
		child.parent = turned;
		child.Rotate(0, 30, 0);
		RotatableGuiItem item = Add<RotatableGuiItem>("RotatableGuiItem");
		item.texture = Tex("texture");
		// With no parent, the local position is the world position.
		item.transform.localPosition = new Vector3(1100, 650, 0);
		item.speed = 1;
		Sounds();
		// gameConfigs stores itself in gameConfigs.mee when it wakes.
		Add<gameConfigs>("gameConfigs");
	}
}
