/*
 * Plays the game through text commands and checks what it leaves behind: each test resets shared
 * static state with Boot, sends lines such as load, run, click, drag, key, hit and tap to Host.Do,
 * then inspects the scene objects, Engine.log and GUI.drawn. Drive and TimeUp build on Boot to
 * reach a running round or a finished one. GameManger.level, the joystick axes, Time and Screen
 * are static and shared by every test, so the assembly attribute turns off parallel runs and each
 * test starts with Boot.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test boots the game as the start does and plays it with the start's commands.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Brings the game to the start scene for one platform, and every test calls it first. The
	/// android flag picks which scene setup is registered, and the trailing run 2 lets the start
	/// scene's objects begin before the test acts.
	/// </summary>
	static void Boot(bool android = false)
	{
		// Static state outlives a test, so a level or stick position left by an earlier test would
		// otherwise carry into this one.
		GameManger.level = null;
		JoystickTouch.vertical = JoystickTouch.horizontal = 0;
		Scenes.Register(android);
		Do("run 2");
	}

	/// <summary>
	/// Lines run one at a time in the given order, so each command sees the state the earlier ones
	/// left. An empty call does nothing.
	/// </summary>
	static void Do(params string[] lines)
	{
		foreach (string line in lines) Host.Do(line);
	}

	/// <summary>
	/// The named object has to exist when this is called, because the component is read straight
	/// off the result of GameObject.Find.
	/// </summary>
	static T Find<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
	/// <summary>
	/// Engine.log is also counted entry by entry further down, so a check here matches a whole
	/// logged line.
	/// </summary>
	static bool Logged(string line) { return Engine.log.Contains(line); }
	static bool Drawn(string line) { return GUI.drawn.Contains(line); }

	/// <summary>
	/// Returns the car named benchi once a free round is running. The Gaming assertion stops a test
	/// early if run 220 did not get the round that far.
	/// </summary>
	static JControlledCar Drive()
	{
		Boot();
		Do("load free", "run 220");
		Assert.Equal(GameManger.GameState.Gaming, GameManger.inter.gameState);
		return Find<JControlledCar>("benchi");
	}

	/// <summary>
	/// Forces a round to end with the given coin count. The count is set before the state changes
	/// to GameOver, so the next run reads that count when it picks the end screen. The first run 1
	/// lets any pending frame finish before the fields are overwritten.
	/// </summary>
	static void TimeUp(int gold)
	{
		Do("run 1");
		GameManger.inter.curGold = gold;
		GameManger.inter.gameState = GameManger.GameState.GameOver;
		Do("run 1");
	}

	/// <summary>
	/// Keeps only active objects that carry a LevelUI, in Engine.objects order. Tests index the
	/// result as level 1, level 2 and so on.
	/// </summary>
	static GameObject[] Entries()
	{
		return Engine.objects.Where(g => g.activeInHierarchy && g.GetComponent<LevelUI>()).ToArray();
	}

	/// <summary>
	/// Each row pairs a platform with the analytics key and store channel that Boot should set up.
	/// </summary>
	[Theory]
	[InlineData(true, "YOUR_ANDROID_APP_KEY", "Google Play")]
	[InlineData(false, "YOUR_IOS_APP_KEY", "App Store")]
	public void Boot_starts_ads_analytics_and_cross_promotion_then_opens_the_menu(bool android, string key, string channel)
	{
		Boot(android);
		Assert.Equal("one", Application.loadedLevelName);
		Assert.Equal(key, Umeng.Analytics.AppKey);
		Assert.Equal(channel, Umeng.Analytics.ChannelId);
		Assert.True(Logged("AdMob banner SMART_BANNER") && Logged("AdMob interstitial shown") && Logged("Umeng StartLevel Start"));
		// The cross-promotion init call is logged on Android and is absent otherwise, so the flag
		// itself is the expected value.
		Assert.Equal(android, Logged("Android com.veldalio.crosspromotion.ZYCrossPromotion.CallStatic init()"));
		Do("pause", "resume");
		// Sending OnApplicationQuit to every object is what produces the kill-process log line
		// checked next. The resume line carries the same key and channel as the start.
		Engine.Broadcast("OnApplicationQuit");
		Assert.True(Logged("Umeng onPause") && Logged("Umeng onResume " + key + " " + channel) && Logged("Umeng onKillProcess"));
	}

	[Fact]
	public void Menu_plays_music_opens_level_select_and_back_goes_to_the_cross_promotion()
	{
		Boot(true);
		AudioSource music = Find<AudioSource>("AudionManger");
		Assert.True(music.isPlaying && music.loop);
		Assert.Equal("11. Tavern Lively (LOOP)", music.clip.name);
		// The level select screen exists only after New Game is clicked, so it is checked here
		// before the click and again after it.
		Assert.Null(GameObject.Find("SelectLevelUI"));
		Do("click New Game");
		Assert.NotNull(GameObject.Find("SelectLevelUI"));
		// On Android, escape on the level select screen logs the back-pressed call and then the
		// exit cross-promotion call.
		Do("key escape");
		Assert.True(Logged("Android com.veldalio.crosspromotion.ZYCrossPromotion.CallStatic onBackPressed()"));
		Assert.True(Logged("Android com.veldalio.crosspromotion.ZYCrossPromotion.CallStatic showExitCP()"));
	}

	[Fact]
	public void Level_select_shows_passed_and_locked_levels_and_opens_the_chosen_one()
	{
		Boot();
		Do("click New Game");
		GameObject[] entries = Entries();
		// Five level entries are active. The first uses the plain background and shows level, time
		// and gold text. The second uses the _Lock background and hides its date object.
		Assert.Equal(5, entries.Length);
		LevelUI first = entries[0].GetComponent<LevelUI>(), second = entries[1].GetComponent<LevelUI>();
		Assert.Equal("guangkakuan", first.background.spriteName);
		Assert.Equal(new[] { "Level_1", "30", "3" }, new[] { first.levelLabel.text, first.timeLabel.text, first.goldLabel.text });
		Assert.Equal("guangkakuan_Lock", second.background.spriteName);
		Assert.False(second.date.activeInHierarchy);
		Do("click Close");
		Assert.Null(GameObject.Find("SelectLevelUI"));
		// Clicking Level_2 gives levelID 1, so level IDs count from zero.
		Do("click New Game", "click Level_2");
		Assert.Equal("free", Application.loadedLevelName);
		Assert.Equal(1, GameManger.level.levelID);
	}

	[Fact]
	public void Round_counts_coins_the_car_touches_and_a_win_unlocks_the_next_level()
	{
		Boot();
		Do("click New Game", "click Level_1", "run 1");
		// 50 coins of the round and the three of checkpoint level 01.
		Assert.Equal(53, Engine.objects.Count(g => g.tag == "gold"));
		// The round's coins stand a unit above the terrain, which rises a unit every 4 eastward.
		Assert.All(Engine.objects.Where(g => g.tag == "gold").Take(50), g => Assert.InRange(g.transform.position.y - 1 - g.transform.position.x / 4, -0.5f, 0.5f));
		// After run 1 the time label reads 4.
		Assert.Equal("4", Find<UILabel>("time").text);
		// The three hits after run 220 take the three checkpoint coins. That is why the counter
		// reads 3/3 and only the round's 50 coins stay tagged gold.
		Do("run 220", "hit benchi Gold(Clone)", "hit benchi Gold(Clone)", "hit benchi Gold(Clone)");
		Assert.Equal("3/3", Find<UILabel>("gold").text);
		Assert.Equal(50, Engine.objects.Count(g => g.tag == "gold"));
		// The win screen replaces GameUI, and the win shows one more interstitial on top of the
		// one from Boot, which makes two.
		Do("run 1600");
		Assert.NotNull(GameObject.Find("YouWinUI"));
		Assert.Null(GameObject.Find("GameUI"));
		Assert.Equal(2, Engine.log.Count(l => l == "AdMob interstitial shown"));
		Do("click Menu", "run 1", "click New Game");
		// After the win, the second entry switches from the _Lock background to the plain one.
		Assert.Equal("guangkakuan", Entries()[1].GetComponent<UISprite>().spriteName);
	}

	[Fact]
	public void Round_with_too_few_coins_is_lost_and_unlocks_nothing()
	{
		Boot();
		// One coin out of three is not enough, so running out the clock ends on the lose screen.
		Do("load free", "run 1", "hit benchi Gold(Clone)", "run 1800");
		Assert.NotNull(GameObject.Find("YouLoseUI"));
		Assert.Null(GameObject.Find("YouWinUI"));
		// The level1 preference reads 0 after the loss, so nothing is unlocked.
		Assert.Equal(0, PlayerPrefs.GetInt("level1", 0));
	}

	[Fact]
	public void End_screens_play_the_next_level_replay_it_or_go_to_the_menu()
	{
		Boot();
		Do("load free", "run 2");
		// Three coins lead to a screen with Next, which opens levelID 1. Zero coins lead to one
		// with Restart. Five coins lead to one with Menu, which returns to scene one.
		TimeUp(3);
		Do("click Next");
		Assert.Equal(1, GameManger.level.levelID);
		TimeUp(0);
		// Restart keeps the same levelID and removes the lose screen within one run.
		Do("click Restart", "run 1");
		Assert.Equal(1, GameManger.level.levelID);
		Assert.Null(GameObject.Find("YouLoseUI"));
		TimeUp(5);
		Do("click Menu");
		Assert.Equal("one", Application.loadedLevelName);
	}

	[Fact]
	public void Pause_freezes_time_and_continue_restart_and_menu_unfreeze_it()
	{
		Boot();
		Do("load free", "run 2", "click Pause");
		Assert.Equal(0, Time.timeScale);
		float frozen = Time.time;
		// With timeScale at 0, five more runs leave Time.time exactly where it was.
		Do("run 5");
		Assert.Equal(frozen, Time.time);
		Do("click Continue");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("PaushUI"));
		// Restart and Menu from the pause screen both set timeScale back to 1, as Continue does.
		// Otherwise the restarted round or the menu would stay frozen.
		Do("click Pause", "click Restart");
		Assert.Equal(1, Time.timeScale);
		Do("run 220");
		Assert.Equal(GameManger.GameState.Gaming, GameManger.inter.gameState);
		Do("click Pause", "click Menu");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("one", Application.loadedLevelName);
	}

	[Fact]
	public void Joystick_throttles_steers_and_picks_the_gear_keys_shift_and_buttons_brake_and_park()
	{
		JControlledCar car = Drive();
		// Pushing the stick forward and a little right selects gear 1. Only the rear wheels at
		// indices 2 and 3 get torque, while front wheel 0 gets none but is steered.
		Do("drag Joystick 20 50", "run 10");
		Assert.Equal(1, car.CurrentGear);
		Assert.True(car.wheels[2].col.motorTorque > 0 && car.wheels[3].col.motorTorque > 0);
		Assert.Equal(0, car.wheels[0].col.motorTorque);
		Assert.True(car.wheels[0].col.steerAngle > 0);
		// Pulling back selects gear 0 and turns the rear torque negative.
		Do("release Joystick", "drag Joystick 0 -50", "run 10");
		Assert.Equal(0, car.CurrentGear);
		Assert.True(car.wheels[2].col.motorTorque < 0);
		// The g key switches automatic off, so page up moves from gear 1 to 2. Page down brings it
		// back, and t changes the driven wheels to the front.
		Do("drag Joystick 0 100", "key g", "key page up");
		Assert.False(car.automatic);
		Assert.Equal(2, car.CurrentGear);
		Do("key page down", "key t");
		Assert.Equal(1, car.CurrentGear);
		Assert.Equal(JWheelType.Front, car.wheelDrive);
		// Holding Brake lights the lamp objects and the glow quad. Every wheel then carries
		// brakeTorque and no motor torque.
		Do("press Brake", "run 1");
		Assert.True(GameObject.Find("chedeng1_liang") && car.Quad1_glow.renderer.enabled && !GameObject.Find("chedeng1_mie"));
		Assert.True(car.wheels.All(w => w.col.brakeTorque == car.brakeTorque && w.col.motorTorque == 0));
		// Parking turns the lamps back to their off objects but keeps the brake on all wheels.
		Do("release Brake", "click P");
		Assert.True(!GameObject.Find("chedeng1_liang") && GameObject.Find("chedeng1_mie"));
		Assert.True(car.wheels.All(w => w.col.brakeTorque == car.brakeTorque && w.col.motorTorque == 0));
	}

	[Fact]
	public void Automatic_shifts_up_over_shiftUpRPM_and_down_under_shiftDownRPM()
	{
		JControlledCar car = Drive();
		Do("drag Joystick 0 50");
		// The driven wheels' rpm is set by hand at 1000 to push the engine over the up-shift
		// threshold, then at 100 to drop it under the down-shift one. After the down shift
		// MotorRPM equals idleRPM.
		car.wheels[2].col.rpm = car.wheels[3].col.rpm = 1000;
		Do("run 3");
		Assert.Equal(2, car.CurrentGear);
		car.wheels[2].col.rpm = car.wheels[3].col.rpm = 100;
		Do("run 2");
		Assert.Equal(1, car.CurrentGear);
		Assert.Equal(car.idleRPM, car.MotorRPM);
	}

	[Fact]
	public void Drive_type_names_the_driven_wheels_and_gears_stay_in_range()
	{
		JControlledCar car = Drive();
		// HandleMotor is called directly with full throttle, so the result shows only which wheels
		// wheelDrive selects.
		car.wheelDrive = JWheelType.All;
		car.HandleMotor(0, 1);
		Assert.True(car.wheels.All(w => w.col.motorTorque > 0));
		car.wheelDrive = JWheelType.Front;
		car.HandleMotor(0, 1);
		Assert.True(car.wheels[0].col.motorTorque > 0 && car.wheels[2].col.motorTorque == 0);
		// Ten shifts in either direction run past both ends, and CurrentGear stays within 0 and
		// gears.Length - 1.
		for (int i = 0; i < 10; i++) car.ShiftUp();
		Assert.Equal(car.gears.Length - 1, car.CurrentGear);
		for (int i = 0; i < 10; i++) car.ShiftDown();
		Assert.Equal(0, car.CurrentGear);
	}

	[Fact]
	public void Dashboard_needles_follow_speed_rpm_gear_mode_drive_and_distance()
	{
		JControlledCar car = Drive();
		// Velocity is set along z and the stick held forward. After run 60 each needle's angle is
		// compared with a fixed value, and the rpm needle with MotorRPM times 0.0372.
		car.rigidbody.velocity = new Vector3(0, 0, 10);
		Do("drag Joystick 0 50", "run 60");
		Assert.Equal(36 * 1.2f, Find<Transform>("speed needle").localRotation.eulerAngles.y, 2);
		Assert.Equal(car.MotorRPM * 0.0372f, Find<Transform>("rpm needle").localRotation.eulerAngles.y, 1);
		Assert.Equal(-36f, Find<Transform>("gear needle").localRotation.eulerAngles.x, 1);
		Assert.Equal(0f, Find<Transform>("gear mode needle").localRotation.eulerAngles.x, 1);
		Assert.Equal(102f, Find<Transform>("drive needle").localRotation.eulerAngles.x, 1);
		Assert.Equal(12.2f, car.TotalDistance, 1);
		Assert.Equal(-0.12f * 36, Find<Transform>("odometer dial 1").localRotation.eulerAngles.x, 1);
	}

	[Theory]
	[InlineData(1950f, -342f, -54f, 0f)]
	[InlineData(-150f, -306f, -324f, -324f)]
	public void Odometer_rolls_on_the_last_two_digits_and_wraps_below_zero(float distance, float dial1, float dial2, float dial3)
	{
		JControlledCar car = Drive();
		car.TotalDistance = distance;
		Do("run 1");
		float[] dials = Find<JDisplaySpeed>("speed needle").dials.Select(d => d.localRotation.eulerAngles.x).ToArray();
		Assert.Equal(new[] { dial1, dial2, dial3 }, dials.Take(3).ToArray());
	}

	[Fact]
	public void Joystick_moves_the_walker_and_it_walks_runs_or_stands_by_its_speed()
	{
		Boot();
		// A small stick push moves the walker forward at a walk, and a larger one switches it to
		// run.
		Do("load free", "run 1", "drag Joystick 0 10", "run 5");
		Transform walker = Find<Transform>("3rd Person Controller");
		Assert.True(walker.position.z > 0);
		Assert.Equal("walk", Find<Animation>("WEREWOLF").clip);
		Do("drag Joystick 0 40", "run 1");
		Assert.Equal("run", Find<Animation>("WEREWOLF").clip);
		// After release, five further runs leave z unchanged and the idle clip plays.
		Do("release Joystick", "run 1");
		float z = walker.position.z;
		Do("run 5");
		Assert.Equal(z, walker.position.z);
		Assert.Equal("idle", Find<Animation>("WEREWOLF").clip);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void Checkpoint_level_places_car_and_coins_and_taking_all_moves_on_to_the_next(bool android)
	{
		Boot(android);
		Do("load free", "run 2");
		// Positions are compared as Vector3 strings with one decimal place.
		Assert.Equal("(100.0, 2.0, 100.0)", Find<Transform>("benchi").position.ToString());
		Assert.True(Drawn("label level   01") && Drawn("label coin   0/3"));
		foreach (float x in new[] { 110f, 120f, 130f })
			Assert.Contains(Engine.objects, g => g.tag == "gold" && g.transform.position.ToString() == "(" + x + ".0, 1.0, 100.0)");
		// Taking all three coins of checkpoint 01 stores ID 02, redraws the labels for level 02
		// with two coins, and moves the car to the new spawn.
		Do("hit benchi Gold(Clone)", "hit benchi Gold(Clone)", "hit benchi Gold(Clone)", "run 1");
		Assert.Equal("02", PlayerPrefs.GetString("ID"));
		Assert.True(Drawn("label level   02") && Drawn("label coin   0/2"));
		Assert.Equal("(200.0, 2.0, 150.0)", Find<Transform>("benchi").position.ToString());
	}

	[Fact]
	public void ReadPoint_reads_spawn_and_coins_of_every_group_and_nothing_without_CheckPoints()
	{
		// Coins from every Golds group are gathered into one list in document order, which gives x
		// values 1, 4 and 7.
		var ck = new ReadPoint().readPoints("<CheckPoints><CheckPoint ID='07' Name='n'><Spawn x='1.5' y='2' z='3'/>"
			+ "<Golds><Gold x='1' y='2' z='3'/></Golds><Golds><Gold x='4' y='5' z='6'/><Gold x='7' y='8' z='9'/></Golds></CheckPoint></CheckPoints>");
		Assert.Equal("07", ck[0].id);
		Assert.Equal("n", ck[0].name);
		Assert.Equal(new[] { 1.5f, 2f, 3f }, new[] { ck[0].spawn_x, ck[0].spawn_y, ck[0].spawn_z });
		Assert.Equal(new[] { 1f, 4f, 7f }, ck[0].list.Select(g => g.position_x));
		// A root other than CheckPoints yields an empty list even if it holds CheckPoint elements.
		Assert.Empty(new ReadPoint().readPoints("<Levels><CheckPoint ID='01'/></Levels>"));
	}

	[Fact]
	public void Level_pages_page_on_with_the_arrows_and_left_on_the_first_goes_to_the_menu()
	{
		Boot();
		Do("load guanka", "run 1");
		guanka pages = Find<guanka>("guanka");
		// Four taps on the right arrow leave page a at 3, so it does not go past 3. Three left
		// taps return to 0, and a fourth left tap loads scene one.
		Do("tap 925 705", "tap 925 705", "tap 925 705", "tap 925 705");
		Assert.Equal(3, pages.a);
		Assert.True(Drawn("button 50 780,100 150x150"));
		Do("tap 105 705", "tap 105 705", "tap 105 705");
		Assert.Equal(0, pages.a);
		Do("tap 105 705");
		Assert.Equal("one", Application.loadedLevelName);
	}

	[Fact]
	public void Loading_screen_draws_the_bar_while_the_scene_loads()
	{
		Boot();
		// While the next scene loads, the bar and top textures are drawn. After run 3 more, free
		// is loaded and the completion line is logged.
		Do("load loading", "run 2");
		Assert.True(Drawn("texture loading_bar 120,341 393x38") && Drawn("texture loading_top 0,0 1024x768"));
		Do("run 3");
		Assert.Equal("free", Application.loadedLevelName);
		Assert.True(Logged("load Complete!"));
	}

	[Fact]
	public void Coin_counter_draws_the_count_and_opens_c_at_two()
	{
		Boot();
		Do("load jsq", "run 1");
		Assert.True(Drawn("label coin   0"));
		// Setting b to 2 makes the next run load scene c.
		Find<jsq>("jsq").b = 2;
		Do("run 1");
		Assert.Equal("c", Application.loadedLevelName);
	}

	[Fact]
	public void Animal_walks_by_its_speed_capped_and_idles_when_still()
	{
		Boot();
		Do("load free", "run 1");
		Animation goat = Find<Animation>("GOAT");
		// A rigidbody velocity of 4 gives the walk clip at speed 1.2. A velocity of 10 gives only
		// 1.6, so the speed is capped there. Zero velocity switches the clip to idleBreathe.
		goat.GetComponent<Rigidbody>().velocity = new Vector3(4, 0, 0);
		Do("run 1");
		Assert.Equal("walk", goat.clip);
		Assert.Equal(1.2f, goat["walk"].speed, 3);
		goat.GetComponent<Rigidbody>().velocity = new Vector3(10, 0, 0);
		Do("run 1");
		Assert.Equal(1.6f, goat["walk"].speed, 3);
		goat.GetComponent<Rigidbody>().velocity = Vector3.zero;
		Do("run 1");
		Assert.Equal("idleBreathe", goat.clip);
	}

	[Fact]
	public void Small_behaviours_spin_tilt_teleport_sound_scale_help_ad_offset_and_cameras()
	{
		Boot();
		// Screen size is static, so the finally block puts back 1024x768 for later tests. The GUI
		// matrix scale of 2 matches the 2048 width here against that 1024.
		Screen.width = 2048;
		Screen.height = 1536;
		try
		{
			Do("load free", "run 11");
			// After run 11 the coin's y angle is compared with 180 times 0.02 times 10.
			Assert.Equal(180 * 0.02f * 10, GameObject.Find("Gold(Clone)").transform.localRotation.eulerAngles.y, 2);
			Do("tilt 0 1 0");
			Assert.Equal(-0.04f, Find<Transform>("Sign").position.x, 3);
			Find<Transform>("TeleportDest").position = new Vector3(50, 0, 60);
			// A wheel touching Teleport moves the car to TeleportDest, with y set to 2.1.
			Do("hit Teleport wheel0");
			Assert.Equal("(50.0, 2.1, 60.0)", Find<Transform>("benchi").position.ToString());
			Do("hit benchi Gold(Clone)");
			Assert.True(Find<AudioSource>("benchi").isPlaying);
			GameObject.Find("GUI").SendMessage("OnGUI");
			Assert.Equal(2f, GUI.matrix.scale.x);
			Assert.Equal(90f, Find<Transform>("GameUI").localPosition.y);
			Assert.True(GameObject.Find("Camera1 view") && !GameObject.Find("Camera2 view"));
			Do("load help", "run 1");
			Assert.True(Drawn("texture help 0,0 2048x1536"));
		}
		finally
		{
			Screen.width = 1024;
			Screen.height = 768;
		}
	}

	[Fact]
	public void Umeng_example_starts_with_its_key_and_channel_and_turns_logging_on()
	{
		Boot();
		// Logging starts off here, and the Example component, after one run, sets its own key and
		// App Store channel and logs its StartLevel line.
		Umeng.Analytics.SetLogEnabled(false);
		new GameObject("Example").AddComponent<Example>();
		Do("run 1");
		Assert.Equal("app key", Umeng.Analytics.AppKey);
		Assert.Equal("App Store", Umeng.Analytics.ChannelId);
		Assert.True(Logged("Umeng StartLevel your level name"));
	}
}
