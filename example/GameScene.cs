// The host's part: the city game scene SambaGamePlay, built in code. The dinos and their
// cannons, 15 spawn points, the 48-bullet pool, pages and popups under the parents the scripts
// expect, and for each tag DinoCollider scores at least one target placed in the world.
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using static Build;

/// <summary>
/// Builds the city scene's objects in code and fills the game scripts' fields with them. Build runs
/// in dependency order: it makes the manager, the canvas and PlayArea pages, the mission task and
/// briefing, and then the player rig. It then adds the cameras, which take the rig root, the
/// GamePlayScript rows and buttons, the help popup and the bullet pool. The world targets come
/// last. Public fields are assigned directly and the rest through Set. Pages, Briefing, JumpButton,
/// Target and Animal are public and also used by the forest scene.
/// </summary>
public static class GameScene
{
	/// <summary>Where level 1's tank and statue stand: ahead, and 45 degrees to the right.</summary>
	public static readonly Vector3 TankPlace = new Vector3(30, 1, 0);
	/// <summary>
	/// This is the same distance from the origin as TankPlace, since 21.2 times the square root of
	/// 2 is about 30. Only x and z are read, because Target fixes the height at 1.
	/// </summary>
	public static readonly Vector3 StatuePlace = new Vector3(21.2f, 1, -21.2f);

	public static void Build()
	{
		// Manager returns at once when GameConfigs2018.mee is already set, so loading this scene
		// again adds no second manager.
		Manager();
		GameObject canvas = Obj("Canvas");
		GameObject playGo = Obj("PlayArea");
		PlayArea play = Pages(canvas, playGo);

		CityTaskScript task = Obj("MissionsTask").AddComponent<CityTaskScript>();
		play.MissionsTask = task.gameObject;
		// Set reaches non-public fields too. Each of the nine radar lists gets an empty array
		// instead of staying null.
		foreach (string f in new[] { "GenartorRadars", "BunkRadars", "FanRadars", "stagRadars", "SheepRadars", "ZebraRadars", "DinoRadars", "BearRadars", "CowRadars" })
			Set(task, f, new GameObject[0]);

		LevelMissionpage brief = Briefing(canvas, "NewPrelevelTask", false);
		brief.MissionTime_txt = Txt("MissionTime", brief.gameObject);
		// GetFields with no binding flags lists only public fields. Each public Sprite field gets
		// its own new 4x4 blank sprite, and non-public ones stay unset.
		foreach (System.Reflection.FieldInfo f in typeof(LevelMissionpage).GetFields())
			if (f.FieldType == typeof(Sprite))
				f.SetValue(brief, Blank());
		brief.MissionsObj_ui = new GameObject[4];
		// Four briefing rows are made, each an Image with a BriefText child, one for each of the
		// four slots in a MenuScene.Missions row.
		for (int i = 0; i < 4; i++)
		{
			brief.MissionsObj_ui[i] = Img("BriefRow" + i, brief.gameObject).gameObject;
			Txt("BriefText", brief.MissionsObj_ui[i]);
		}

		// The rig comes first because the camera made next is handed to DinoController, and
		// FirstPersonCamera takes the rig root as MParent.
		GameObject dinos = Dinos(canvas);
		GameObject camera = Obj("GameCamera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		CamScript camScript = camera.AddComponent<CamScript>();
		dinos.GetComponent<DinoController>().MyCameraa = camera;
		FirstPersonCamera fps = camera.AddComponent<FirstPersonCamera>();
		fps.MParent = dinos;
		fps.Touchcount_txt = Txt("TouchCount", canvas);

		GamePlayScript game = camera.AddComponent<GamePlayScript>();
		game.TaskObj = task.gameObject;
		game.NewPrelevelTask = brief.gameObject;
		game.CamScriptObj = camScript;
		game.MissionsObj_ui = new Image[4];
		// Each tick row gets Icon as child 0 and TickText as child 1. Program reads a row's text
		// through GetChild(1), so this order of creation matters.
		for (int i = 0; i < 4; i++)
		{
			game.MissionsObj_ui[i] = Img("TickRow" + i, canvas);
			Obj("Icon", game.MissionsObj_ui[i].gameObject);
			Txt("TickText", game.MissionsObj_ui[i].gameObject);
		}
		// The legend map starts hidden with its own closeBtnPause. PausePage holds a second button
		// of that name, and both parents start inactive.
		game.LegendMapObj = Obj("LegendMap", canvas, false);
		Btn("closeBtnPause", game.LegendMapObj);
		game.MinmapCam = Obj("MiniMapCamera");
		game.MinmapCam.AddComponent<Camera>();
		Obj("MiniMapOverlay", game.MinmapCam).AddComponent<Camera>();
		// MapTarget is a child of the rig root, so the minimap's target moves with the root.
		game.MinmapCam.AddComponent<FollowDinoCam>().Target = Obj("MapTarget", dinos);
		game.RefMiniMap1 = Obj("RefMiniMap1");
		// Culling masks are layer bit fields: 1 shows only layer 0 and 2 shows only layer 1.
		game.RefMiniMap1.AddComponent<Camera>().cullingMask = 1;
		game.RefMiniMap2 = Obj("RefMiniMap2");
		game.RefMiniMap2.AddComponent<Camera>().cullingMask = 2;
		game.DinoArrow = Obj("DinoArrow");
		game.pointerCam = Obj("PointerCamera").AddComponent<Camera>();
		foreach (string b in new[] { "PauseBtn", "cameraBtn", "miniMap_btn", "legendMap_btn", "Moregames_btn", "ZoomBtn", "Mission_btn" })
			Btn(b, canvas);
		Obj("MissionPanel", canvas);

		HelpPopUp help = Obj("HelpPopUp").AddComponent<HelpPopUp>();
		// The help page starts hidden, and its MissionUi is the briefing page, which in this scene
		// also starts hidden.
		help.MyHelpUi = Obj("HelpPage", canvas, false);
		Btn("HelpcloseBtn", help.MyHelpUi);
		help.MissionUi = brief.gameObject;
		game.hlp = help;

		Bullets();
		// World runs last because its animals take the rig root built above.
		World(dinos);
	}

	/// <summary>The PlayArea and timer with their sounds, texts, pages and popups (city and forest).</summary>
	public static PlayArea Pages(GameObject canvas, GameObject playGo)
	{
		PlayArea play = playGo.AddComponent<PlayArea>();
		GameTimerHandler timer = playGo.AddComponent<GameTimerHandler>();
		// The timer's Obj and Dinos both point at the PlayArea object itself. Its two colours go
		// through Set, which reaches non-public fields.
		timer.Obj = playGo;
		timer.TimerTxt = Txt("TimerText", canvas);
		timer.Dinos = playGo;
		Set(timer, "BaseColor", Color.white);
		Set(timer, "AlertColor", Color.red);
		// Time, target-done and the missions button use the legacy GUIText and GUITexture at the
		// scene root. Score and target count use UI Text under the canvas.
		play.Text_Time = Obj("TimeText").AddComponent<GUIText>();
		play.Text_Score = Txt("ScoreSum", canvas);
		play.Text_TargetCount = Txt("TargetCount", canvas);
		play.Text_TargetDone = Obj("TargetDone").AddComponent<GUIText>();
		play.Missions_btn = GuiTex("MissionsButton", null, 64, 64);
		// The sounds sit at the scene root. The first five fields take the GameObject and the
		// later ones the AudioSource itself, as each field's type requires.
		play.Sound_TimeUp = Sound("TimeUpSound", null).gameObject;
		play.Sound_LevelComp = Sound("LevelCompSound", null).gameObject;
		play.Sound_LevelComp2 = Sound("LevelComp2Sound", null).gameObject;
		play.Sound_LevelFail = Sound("LevelFailSound", null).gameObject;
		play.Sound_LevelFail2 = Sound("LevelFail2Sound", null).gameObject;
		play.Sound_Blast1 = Sound("Blast1", null);
		play.Sound_Blast2 = Sound("Blast2", null);
		play.Sound_tankShoot = Sound("TankShoot", null);
		play.Sound_tankmove = Sound("TankMove", null);
		play.Sound_Human = Sound("HumanSound", null);
		play.Sound_Button = Sound("PlayButtonSound", null);

		// FailPopups starts inactive, so both popups and the message stay hidden even though their
		// own active flags are true. Each popup gets its own retryLevel button.
		GameObject failPopups = Obj("FailPopups", canvas, false);
		play.PopUpLevelFail = Obj("PopUpLevelFail", failPopups);
		Btn("retryLevel", play.PopUpLevelFail);
		play.PopUpLevel2Fail = Obj("PopUpLevel2Fail", failPopups);
		Btn("retryLevel", play.PopUpLevel2Fail);
		Btn("ResumeBtn", play.PopUpLevel2Fail);
		play.Failmsg_txt = Txt("FailMessage", failPopups);

		play.LevelCompletePage = Obj("LevelCompletePage", canvas, false);
		Levelcompletepage complete = play.LevelCompletePage.AddComponent<Levelcompletepage>();
		complete.CoinsTxt = Txt("coinns", play.LevelCompletePage);
		complete.LevelScore = Txt("LevelCoins", play.LevelCompletePage);
		complete.RewardCoins = Txt("RewardCoins", play.LevelCompletePage);
		complete.Coinsearned = Txt("BonusCoins", play.LevelCompletePage);
		Btn("Nextlevel", play.LevelCompletePage);
		Btn("charaselect", play.LevelCompletePage);
		// The complete page gets one panel to tween. NoTweens fills only lists that are still
		// null, so this entry stays and the other four become empty arrays.
		complete.movefrom_obj = new[] { Obj("CompletePanel", play.LevelCompletePage) };
		NoTweens(complete);

		play.LevelFailPage = Obj("LevelFailPage", canvas, false);
		LevelFailPage fail = play.LevelFailPage.AddComponent<LevelFailPage>();
		Btn("Retrylevel", play.LevelFailPage);
		Btn("Home", play.LevelFailPage);
		fail.movefrom_obj = new[] { Obj("FailPanel", play.LevelFailPage) };
		NoTweens(fail);

		play.PausePage = Obj("PausePage", canvas, false);
		foreach (string b in new[] { "closeBtnPause", "Home_btn", "RetryLevel" })
			Btn(b, play.PausePage);
		play.MissionCompletePage = Obj("MissionCompletePage", canvas, false);
		// The time-up popup is kept in no field here. It starts hidden with its CloseTimePop
		// button.
		Btn("CloseTimePop", Obj("TimeUpPop", canvas, false));
		return play;
	}

	/// <summary>The mission briefing page with its MissionContinue button.</summary>
	public static LevelMissionpage Briefing(GameObject canvas, string name, bool active)
	{
		// The city passes active false and the forest passes true. NoTweens gives all five tween
		// lists an empty array, since none is set before it.
		LevelMissionpage brief = Obj(name, canvas, active).AddComponent<LevelMissionpage>();
		Btn("MissionContinue", brief.gameObject);
		NoTweens(brief);
		brief.MyLevelMissionSprite = new System.Collections.Generic.List<Sprite>();
		return brief;
	}

	/// <summary>The player's parent object and the ten dinos under it, with the sticks.</summary>
	static GameObject Dinos(GameObject canvas)
	{
		GameObject root = Obj("Dinos");
		root.AddComponent<Rigidbody>();
		DinoController control = root.AddComponent<DinoController>();
		control.Sound_FootStep = Sound("FootStep", null).gameObject;
		control.MyHelpText = Txt("HelpText", canvas);
		control.HealthObj_ui = Img("HealthBar", canvas);
		control.LineObjM = Obj("PathLineRenderer").AddComponent<LineRenderer>();
		control.MyDinoPlaces = Obj("DinoPlaces");
		// Fifteen inactive spawn markers are made at the scene root. Index i is named
		// Level(i+1)Spawn, so LevelsObj[0] is Level1Spawn.
		control.LevelsObj = new GameObject[15];
		for (int i = 0; i < 15; i++)
			control.LevelsObj[i] = Obj("Level" + (i + 1) + "Spawn", null, false);

		GameObject sounds = Obj("DinoSounds");
		// One blood object, one DamageText and one set of three tree sounds are shared by all ten
		// dinos.
		GameObject blood = Obj("Blood", null, false);
		GameObject[] trees = { Sound("Tree1", sounds).gameObject, Sound("Tree2", sounds).gameObject, Sound("Tree3", sounds).gameObject };
		Text score = Txt("DamageText", canvas);
		control.MyDino = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			// All ten dinos start inactive under the root, each tagged Dinos with a 4-unit box
			// collider and 100 health.
			GameObject dino = Obj("Dino" + i, root, false);
			dino.tag = "Dinos";
			dino.AddComponent<Animation>();
			Box(dino, 4);
			Dino_Obj body = dino.AddComponent<Dino_Obj>();
			body.DinoMainHealth = 100;
			// At sets the world position, not the local one. With the rig left at the origin these
			// equal offsets from the dino: cameras behind and above, and the target point 40 ahead
			// on x, on the same line as TankPlace at x 30.
			body.CamPos = new[] { At(Obj("CamPos0", dino), -12, 6, 0), At(Obj("CamPos1", dino), -4, 12, 0) };
			body.TargetPoint = At(Obj("TargetPoint", dino), 40, 2, 0);
			body.MyCannon = new GameObject[3];
			body.ShootPoint = new BulletGenrator[3];
			for (int c = 0; c < 3; c++)
			{
				// Cannons sit at z -1, 0 and 1 (c - 1). Each shoot point, a child of its cannon,
				// stands at x 2 against the cannon's 1 at the same z.
				body.MyCannon[c] = At(Obj("Cannon" + c, dino), 1, 2, c - 1);
				body.ShootPoint[c] = At(Obj("ShootPoint" + c, body.MyCannon[c]), 2, 2, c - 1).AddComponent<BulletGenrator>();
				body.ShootPoint[c].FireeEffect = body.ShootPoint[c].gameObject.AddComponent<ParticleSystem>();
			}
			At(Obj("CamLookAt", dino), 0, 3, 0);
			DinoCollider hits = dino.AddComponent<DinoCollider>();
			hits.Text_ScoreInGame = score;
			hits.BloodPart = blood;
			// The chained assignment gives four sound fields the same Smash object, so dino i has
			// one sound for all four.
			hits.Sound_HumanSmash = hits.Sound_Finish = hits.Sound_Hits = hits.Sound_Human = Sound("Smash" + i, sounds).gameObject;
			hits.Sound_Car = Sound("Car" + i, sounds).gameObject;
			hits.Sound_Tree = trees;
			control.MyDino[i] = dino;
		}
		// The move stick keeps its default axis names, and only the look stick is switched to
		// CameraX and CameraY.
		CnControls.SimpleJoystick move = Obj("MoveStick", canvas).AddComponent<CnControls.SimpleJoystick>();
		CnControls.SimpleJoystick look = Obj("CameraStick", canvas).AddComponent<CnControls.SimpleJoystick>();
		look.HorizontalAxisName = "CameraX";
		look.VerticalAxisName = "CameraY";
		JumpButton();
		return root;
	}

	/// <summary>The on-screen Jump button at the lower right that the dino controllers read.</summary>
	public static void JumpButton()
	{
		// GUITexture positions itself in viewport units from 0 to 1, so (0.9, 0.1) is near the
		// lower right. The pixel inset sets its size to 100 by 100.
		GUITexture jump = GuiTex("JumpButton", null, 100, 100);
		jump.transform.position = new Vector3(0.9f, 0.1f, 0);
		jump.gameObject.AddComponent<ButtonB>().buttonName = "Jump";
	}

	/// <summary>The 48 pooled bullets; each bullet's BarrelBlast handles what it enters.</summary>
	static void Bullets()
	{
		BulletType shooter = Obj("BulletType").AddComponent<BulletType>();
		shooter.AllBullets = Obj("AllBullets");
		shooter.AllBullets_Ai = Obj("AllBullets_Ai");
		shooter.Bullet1 = new GameObject[0];
		shooter.Bullet2 = new GameObject[0];
		shooter.FireEffect = Obj("FireEffect");
		shooter.ShootPoint = Obj("ShootPoint");
		shooter.Sound_Bullet = Sound("BulletSound", null);
		// The 48 bullets start inactive under AllBullets, each with a 0.5-unit trigger box and a
		// BarrelBlast with DamagePercent 50. Bullet1 and Bullet2 stay empty.
		for (int i = 0; i < 48; i++)
		{
			GameObject bullet = Obj("Bullet" + i, shooter.AllBullets, false);
			bullet.AddComponent<MyBullet>();
			bullet.AddComponent<BarrelBlast>().DamagePercent = 50;
			Box(bullet, 0.5f, true);
		}
		Text_Up up = Obj("Text_Up").AddComponent<Text_Up>();
		// The floating-text prefab starts inactive and carries a Text component.
		up.TextPrefab = Obj("UpText", null, false);
		up.TextPrefab.AddComponent<Text>();
	}

	public static GameObject Target(string name, string tag, float x, float z, int children = 0, float size = 2)
	{
		// Every target stands at height 1 with a cube box of side size, and children adds that
		// many inactive parts. Target("Fan", "Fan", 60, 60, 2) gives Fan at (60, 1, 60) with
		// FanPart0 and FanPart1.
		GameObject go = At(Obj(name), x, 1, z);
		go.tag = tag;
		Box(go, size);
		for (int i = 0; i < children; i++)
			Obj(name + "Part" + i, go, false);
		return go;
	}

	/// <summary>An animal that roams near the player, on the ground at its height, and dies on contact.</summary>
	public static RoamAnim1 Animal(string name, string tag, float x, float z, GameObject dinos)
	{
		// Target places the animal at height 1 with two inactive parts, and At then drops it to
		// height 0 at the same x and z.
		GameObject go = At(Target(name, tag, x, z, 2), x, 0, z);
		go.AddComponent<Animation>();
		RoamAnim1 roam = go.AddComponent<RoamAnim1>();
		roam.Animal1 = go;
		roam.Dinos = dinos;
		roam.Animal1Speed = 3;
		return roam;
	}

	static void World(GameObject dinos)
	{
		// The statue also gets TanksAi, with a larger box (6) than the tanks (4).
		Target("Tank", "militarytanker", TankPlace.x, TankPlace.z, 0, 4).AddComponent<TanksAi>();
		Target("Statue", "wallstatue", StatuePlace.x, StatuePlace.z, 0, 6).AddComponent<TanksAi>();
		Target("Soldier", "Soldier", -40, 60).AddComponent<SoldierController>();
		// As many of each kind as the largest count a level asks in CityTaskScript.AssignTask:
		// 4 tanks, 27 soldiers, 2 boats (the statue above is the one any level asks).
		for (int i = 1; i < 4; i++)
			Target("Tank" + i, "militarytanker", i * 30, -60, 0, 4).AddComponent<TanksAi>();
		// Soldier1 to Soldier26 line up at z 90 from x -120 to 130, ten apart. With the first
		// Soldier that makes 27.
		for (int i = 1; i < 27; i++)
			Target("Soldier" + i, "Soldier", -130 + i * 10, 90).AddComponent<SoldierController>();
		// The chain adds a NavMeshAgent, steps back to its GameObject and adds NaviMeshManager to
		// the same object.
		Target("Boat1", "boat", 0, 120, 1).AddComponent<NavMeshAgent>().gameObject.AddComponent<NaviMeshManager>();
		GameObject hydrant = Target("Hydrant", "Hydrant", -30, 60);
		BarrelBlast blast = hydrant.AddComponent<BarrelBlast>();
		blast.BlastEffect = Obj("HydrantBlast", hydrant, false);
		blast.DestroyBlasterArrow = Obj("HydrantArrow", hydrant);
		GameObject people = Target("Person", "People", -20, 60);
		people.AddComponent<Animator>();
		people.AddComponent<PeopleRunning>();
		GameObject car = Target("Car", "Vehicle", -10, 60, 1);
		car.AddComponent<hoMove>().speed = 2;
		car.AddComponent<NavMeshAgent>();
		car.AddComponent<NaviMeshManager>();
		car.AddComponent<Animator>();
		car.AddComponent<CarSpeedControoler>();
		Target("Boat", "boat", 0, 60, 1).AddComponent<NavMeshAgent>().gameObject.AddComponent<NaviMeshManager>();
		// The z 60 row spaces objects ten apart on x, from the soldier at -40 to the oil tanker at
		// 90, so their 2-unit boxes never touch.
		Target("Breath", "breath", 10, 60);
		Target("StreetLight", "StreetLight", 20, 60);
		Target("Dumpster", "Dumpster", 30, 60, 2);
		Target("Trailer", "Home_Container", 40, 60, 1);
		Target("BusStation", "busstation", 50, 60, 1);
		Target("Fan", "Fan", 60, 60, 2);
		Target("School", "schoolAsset", 70, 60);
		Target("ElectricBox", "Electric_Boxes", 80, 60, 2);
		Target("OilTanker", "OilTanker", 90, 60, 1);
		// Fourteen props, each tagged with its own name, stand in a row at z -120 from x -40 to
		// 90.
		string[] smalls = { "WoodFench", "Tree_Palm", "Tree_Big", "Tree_Tall", "Tree_Fat", "GarbageCan", "GarbageBag", "RoadBarrier", "Chair_Wood", "Bench", "Box_Paper", "Fench_Iron", "House", "Wall" };
		for (int i = 0; i < smalls.Length; i++)
			Target(smalls[i], smalls[i], -40 + i * 10, -120);
		string[] animals = { "Stag", "Zebra", "Sheep", "DinoChild2", "DinoChild1", "Bear", "Cow" };
		// Seven animals stand at z 150 from x -60 to 60, twenty apart, each handed the rig root.
		for (int i = 0; i < animals.Length; i++)
			Animal(animals[i], animals[i], -60 + i * 20, 150, dinos);

		Obj("DinoSound").AddComponent<DinoSoundController>().barkSnd = Sound("Bark", null);
		// SmoothCamera starts 10 units back on z from the origin, with Myheight 8.
		At(Obj("SmoothCamera"), 0, 0, -10).AddComponent<SmooothCamera>().Myheight = 8;
		LineDraw_Dallelix line = Obj("PathLine").AddComponent<LineDraw_Dallelix>();
		line.pathobjects = new[] { At(Obj("Path0"), 0, 0, 0).transform, At(Obj("Path1"), 20, 0, 10).transform, At(Obj("Path2"), 40, 0, 0).transform };
	}
}
