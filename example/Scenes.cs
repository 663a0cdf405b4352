// The game's scenes, built as the Unity editor would lay them out: each object with its scripts and
// the fields set in the Inspector. Placeholders stand for the art and sound.
using System;
using System.IO;
using System.IO.Compression;
using UnityEngine;

public static class Scenes
{
	/// <summary>Resets the engine and registers the scenes by the names the game loads.</summary>
	public static void Register(bool android)
	{
		Engine.Reset();
		Application.platform = android ? RuntimePlatform.Android : RuntimePlatform.IPhonePlayer;
		Application.dataPath = AppContext.BaseDirectory.TrimEnd('/');
		if (android)
		{
			// The Android build packs StreamingAssets into the APK's assets/, and dataPath is the APK.
			string apk = Application.dataPath + "/game.apk";
			File.Delete(apk);
			using (ZipArchive zip = ZipFile.Open(apk, ZipArchiveMode.Create))
				zip.CreateEntryFromFile(Application.dataPath + "/StreamingAssets/points.xml", "assets/points.xml");
			Application.dataPath = apk;
		}
		GameObject gold = Obj("Gold");
		gold.tag = "gold";
		gold.AddComponent<Collider>();
		gold.AddComponent<RotateObject>();
		Engine.Asset(gold, "Gold");
		Engine.Asset(new AudioClip { name = "11. Tavern Lively (LOOP)" }, "11. Tavern Lively (LOOP)");

		Engine.scenes["init"] = () => {
			Obj("InitGame").AddComponent<InitGame>();
			Obj("UmengManager").AddComponent<UmengManager>();
		};
		Engine.scenes["one"] = Menu;
		Engine.scenes["free"] = Free;
		Engine.scenes["guanka"] = () => Obj("guanka").AddComponent<guanka>();
		Engine.scenes["loading"] = () => {
			JumpScene j = Obj("JumpScene").AddComponent<JumpScene>();
			j.SceneName = "free";
			j.loading_bar = new Texture { name = "loading_bar" };
			j.loading_top = new Texture { name = "loading_top" };
		};
		Engine.scenes["help"] = () => Obj("UIhelp").AddComponent<UIhelp>().help = new Texture { name = "help" };
		Engine.scenes["jsq"] = () => Obj("jsq").AddComponent<jsq>();
		// Scene "c", which jsq opens, holds none of these scripts.
		Engine.scenes["c"] = () => {};
		Engine.Load("init");
	}

	static GameObject Obj(string name, Component parent = null)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent ? parent.transform : null;
		return go;
	}

	static T Add<T>(string name, Component parent = null) where T : Component, new()
	{
		return Obj(name, parent).AddComponent<T>();
	}

	static UIEventListener Button(string text, Component parent = null)
	{
		UIEventListener b = Add<UIEventListener>(text, parent);
		b.gameObject.AddComponent<UILabel>().text = text;
		return b;
	}

	static LevelContainer Levels(GameObject go)
	{
		LevelContainer con = go.AddComponent<LevelContainer>();
		for (int i = 0; i < 5; i++)
			con.AddLevel(new GameLevel { levelID = i, gameTime = 30 + 10 * i, needGold = 3 + 2 * i, isPass = i == 0 });
		return con;
	}

	static void Menu()
	{
		StartUI start = Add<StartUI>("StartUI");
		start.newGameButton = Button("New Game", start);
		Add<StartScene>("StartScene");

		SelectLevelUI select = Add<SelectLevelUI>("SelectLevelUI");
		select.levelCon = Levels(select.gameObject);
		select.grid = Add<UIGrid>("Grid", select);
		select.closeButton = Button("Close", select);
		LevelUI entry = Add<LevelUI>("LevelUI");
		entry.background = entry.gameObject.AddComponent<UISprite>();
		entry.levelLabel = Add<UILabel>("level", entry);
		entry.date = Obj("date", entry);
		entry.timeLabel = Add<UILabel>("time", entry.date.transform);
		entry.goldLabel = Add<UILabel>("gold", entry.date.transform);
		select.levelUI = Engine.Asset(entry.gameObject);
	}

	static void Free()
	{
		Terrain terrain = Add<Terrain>("Terrain");
		// 400 by 400 units over a 101-sample heightmap that rises a unit a sample eastward.
		terrain.terrainData.size = new Vector3(400, 100, 400);
		terrain.terrainData.heights = new float[101, 101];
		for (int i = 0; i < 101 * 101; i++) terrain.terrainData.heights[i / 101, i % 101] = i % 101;
		GameManger gm = Add<GameManger>("GameManger");
		gm.levelCon = Levels(gm.gameObject);
		gm.terrain = terrain;

		GameUI ui = Add<GameUI>("GameUI");
		ui.timeLabel = Add<UILabel>("time", ui);
		ui.goldLabel = Add<UILabel>("gold", ui);
		ui.pauseButton = Button("Pause", ui);
		ui.gameObject.AddComponent<UIMatchAD>();
		Obj("GUI").AddComponent<change_scale>();
		YouWinUI win = Add<YouWinUI>("YouWinUI");
		win.menuButton = Button("Menu", win);
		win.restartButton = Button("Restart", win);
		win.nextButton = Button("Next", win);
		YouLoseUI lose = Add<YouLoseUI>("YouLoseUI");
		lose.menuButton = Button("Menu", lose);
		lose.restartButton = Button("Restart", lose);
		PaushUI pause = Add<PaushUI>("PaushUI");
		pause.menuButton = Button("Menu", pause);
		pause.restartButton = Button("Restart", pause);
		pause.conButton = Button("Continue", pause);

		JControlledCar car = Add<JControlledCar>("benchi");
		car.gameObject.tag = "motor";
		car.gameObject.AddComponent<Rigidbody>();
		car.gameObject.AddComponent<AudioSource>();
		car.gameObject.AddComponent<tirgger>();
		car.gameObject.AddComponent<coin_audioplay>();
		car.chedeng1_liang = Lamp("chedeng1_liang", car, false);
		car.chedeng2_liang = Lamp("chedeng2_liang", car, false);
		car.chedeng1_mie = Lamp("chedeng1_mie", car, true);
		car.chedeng2_mie = Lamp("chedeng2_mie", car, true);
		car.chedeng3_mie = Lamp("chedeng3_mie", car, true);
		car.chedeng4_mie = Lamp("chedeng4_mie", car, true);
		car.Quad1_glow = Lamp("Quad1_glow", car, true);
		car.Quad2_glow = Lamp("Quad2_glow", car, true);
		car.Quad3_glow = Lamp("Quad3_glow", car, true);
		car.Quad4_glow = Lamp("Quad4_glow", car, true);
		car.wheels = new WheelData[4];
		for (int i = 0; i < 4; i++)
			car.wheels[i] = new WheelData { col = Add<WheelCollider>("wheel" + i, car), front = i < 2 };
		Button("Brake").onPress += (go, press) => car.ClickBrake(press);
		Button("P").onClick += go => car.ClickP();

		JDisplaySpeed speed = Add<JDisplaySpeed>("speed needle");
		speed.car = car;
		speed.dials = new Transform[4];
		for (int i = 0; i < 4; i++)
			speed.dials[i] = Obj("odometer dial " + (i + 1), speed).transform;
		Add<JDisplayRPM>("rpm needle").car = car;
		Add<JDisplayGear>("gear needle").car = car;
		Add<JDisplayGearMode>("gear mode needle").car = car;
		Add<JDisplayDrive>("drive needle").car = car;

		Add<JoystickTouch>("Joystick");
		GameObject walker = Obj("3rd Person Controller");
		walker.AddComponent<CharacterController>();
		walker.AddComponent<ThirdPersonController>();
		walker.AddComponent<ThirdPersonAnimation>().target = Add<Animation>("WEREWOLF", walker.transform).transform;

		jump_guanqia levels = Add<jump_guanqia>("Prefab_all_0813");
		levels.prefab_gold = (GameObject)Engine.assets["Gold"];
		levels.gameObject.AddComponent<Readxml>();

		PlayerAnimation goat = Add<PlayerAnimation>("Animals");
		goat.player = Add<Animation>("GOAT", goat);
		goat.playerRig = goat.player.gameObject.AddComponent<Rigidbody>();
		Add<Control>("Sign");
		Add<JTeleport>("Teleport").dest = Obj("TeleportDest").transform;
		JFlipBack flip = Add<JFlipBack>("Main Camera");
		flip.came_1 = Obj("Camera1");
		Obj("Camera1 view", flip.came_1.transform).AddComponent<Camera>();
		flip.came_2 = Obj("Camera2");
		Obj("Camera2 view", flip.came_2.transform).AddComponent<Camera>();
	}

	static GameObject Lamp(string name, Component car, bool on)
	{
		GameObject lamp = Obj(name, car);
		lamp.AddComponent<Renderer>();
		lamp.SetActive(on);
		return lamp;
	}
}
