// The host's part: the Menu scene, built in code with the plainest content the menu scripts
// look up. Named buttons sit under the page they belong to.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static Build;

/// <summary>
/// Builds the Menu scene in code. MenuScript gets its camera spots and ten display dinos, then the
/// main, dino, level, store, no-cash and settings pages are made under the canvas, each with its
/// buttons as children. Of these six pages only the main page starts active. The static name, price
/// and mission tables are cloned into the page scripts, so changes there leave the tables as they
/// are. Extras adds the exit dialog, the discount and video popups, the scroll strips and the GUI
/// fitters.
/// </summary>
public static class MenuScene
{
	/// <summary>
	/// These names line up by index with DinoPrices: dino i is named DinoNames[i] and costs
	/// DinoPrices[i]. So T-Rex costs 0 and Raptor costs 2000.
	/// </summary>
	public static readonly string[] DinoNames = { "T-Rex", "Raptor", "Spino", "Trike", "Stego", "Ankylo", "Allo", "Carno", "Giga", "Rex King" };
	public static readonly int[] DinoPrices = { 0, 2000, 4000, 6000, 8000, 10000, 12000, 14000, 16000, 18000 };

	/// <summary>Each level's mission rows, in the order CityTaskScript lays out its targets.</summary>
	public static readonly string[][] Missions =
	{
		new[] { "Statue", "Tanks", "", "" },
		new[] { "Soldiers", "Tanks", "", "" },
		new[] { "Soldiers", "Tanks", "", "" },
		new[] { "Soldiers", "Tanks", "", "" },
		new[] { "Helicopters", "Soldiers", "Tanks", "" },
		new[] { "Soldiers", "Tanks", "", "" },
		new[] { "Statue", "Soldiers", "Tanks", "" },
		new[] { "Soldiers", "Tanks", "", "" },
		new[] { "Soldiers", "Tanks", "", "" },
		new[] { "Statue", "Soldiers", "Tanks", "" },
		new[] { "Helicopters", "Soldiers", "Tanks", "" },
		new[] { "Helicopters", "Soldiers", "Tanks", "" },
		new[] { "Helicopters", "Soldiers", "Tanks", "" },
		new[] { "Soldiers", "Tanks", "", "" },
		new[] { "Statue", "Soldiers", "Tanks", "" },
	};

	public static void Build()
	{
		Manager();
		GameObject canvas = Obj("Canvas");
		MenuScript menu = Obj("MenuScript").AddComponent<MenuScript>();
		menu.MyGameCam = Obj("Main Camera");
		menu.MyGameCam.tag = "MainCamera";
		menu.MyGameCam.AddComponent<Camera>();
		menu.Pos_AtMenu = At(Obj("Pos_AtMenu"), 0, 5, -20);
		menu.Pos_AtDS = At(Obj("Pos_AtDS"), 0, 5, 40);
		menu.DinoCam = Obj("DinoCam");
		menu.Dinosaurs = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			// Only MenuDino0 starts active. Dinos stand 30 apart on x at z 50, and each camera
			// spot sits 10 units nearer on z at height 4, placed in world space by At.
			menu.Dinosaurs[i] = At(Obj("MenuDino" + i, null, i == 0), i * 30, 0, 50);
			At(Obj("DinoCamSpot", menu.Dinosaurs[i]), i * 30, 4, 40);
		}
		menu.Sound_Button = Sound("ButtonSound", null).gameObject;
		// MbtnSound is the AudioSource on the same ButtonSound object that Sound_Button holds.
		menu.MbtnSound = menu.Sound_Button.GetComponent<AudioSource>();
		menu._lockSymbol = GuiTex("LockSymbol", null, 64, 64);
		menu.Shuuter = Img("Shuuter", canvas);
		menu.lastPage_opened = new List<GameObject>();

		menu.Menu_Ui = Obj("MenuPage", canvas);
		foreach (string b in new[] { "MenuPlay", "ls_selection", "set_btn", "Store_btn" })
			Btn(b, menu.Menu_Ui);

		menu.Upgrade_Ui = Obj("DinoPage", canvas, false);
		UpgardePage dinoPage = menu.Upgrade_Ui.AddComponent<UpgardePage>();
		// The order of ClickButtons matters: index 3 is DinoPlay, which is also handed to
		// scalefrom_obj below.
		dinoPage.ClickButtons = new Button[5];
		string[] dinoButtons = { "PrevDino", "NextDino", "DinoBuy", "DinoPlay", "DinoLock" };
		for (int i = 0; i < 5; i++)
			dinoPage.ClickButtons[i] = Btn(dinoButtons[i], menu.Upgrade_Ui);
		Btn("Back_btn", menu.Upgrade_Ui);
		Btn("Store_btn", menu.Upgrade_Ui);
		dinoPage.DinoPrice_txt = Txt("DinoPrice", menu.Upgrade_Ui);
		dinoPage.DinoName_txt = Txt("DinoName", menu.Upgrade_Ui);
		dinoPage.CoinsTxt = Txt("coinns", menu.Upgrade_Ui);
		// The arrays are cloned so any change the page makes to them leaves the shared static
		// tables as they are.
		dinoPage.Dino_prices = (int[])DinoPrices.Clone();
		dinoPage.DinoNames = (string[])DinoNames.Clone();
		dinoPage.UnlockPop_obj = Obj("DinoUnlockPop", menu.Upgrade_Ui, false);
		dinoPage.movefrom_obj = new[] { Obj("DinoPanel", menu.Upgrade_Ui) };
		dinoPage.scalefrom_obj = new[] { dinoPage.ClickButtons[3].gameObject };
		// NoTweens gives fromLeft, fromRight and fromDown empty arrays and keeps the move and
		// scale lists set above.
		NoTweens(dinoPage);

		menu.LevelSelection_Ui = Obj("LevelPage", canvas, false);
		LevelSelectionPage levelPage = menu.LevelSelection_Ui.AddComponent<LevelSelectionPage>();
		// The level buttons are made in the order prevLevel, NextLevel, LevelLock, LevelPlay.
		// Program checks whether LevelLock is active to tell whether a level is locked.
		levelPage.ClickButtons = new Button[4];
		string[] levelButtons = { "prevLevel", "NextLevel", "LevelLock", "LevelPlay" };
		for (int i = 0; i < 4; i++)
			levelPage.ClickButtons[i] = Btn(levelButtons[i], menu.LevelSelection_Ui);
		Btn("Back_btn", menu.LevelSelection_Ui);
		Btn("Store_btn", menu.LevelSelection_Ui);
		levelPage.MissionNum_txt = Txt("MissionNum", menu.LevelSelection_Ui);
		levelPage.CoinsTxt = Txt("coinns", menu.LevelSelection_Ui);
		levelPage.Missions_level = new Text[4];
		for (int i = 0; i < 4; i++)
			levelPage.Missions_level[i] = Txt("MissionText", Obj("MissionRow" + i, menu.LevelSelection_Ui));
		levelPage.UnlockPop_obj = Obj("LevelUnlockPop", menu.LevelSelection_Ui, false);
		levelPage.movefrom_obj = new[] { Obj("LevelPanel", menu.LevelSelection_Ui) };
		NoTweens(levelPage);

		menu.Store_Ui = Obj("StorePage", canvas, false);
		// Back_btn is repeated under four pages and Store_btn under four parents. The copies
		// differ only by the page that holds them.
		Btn("Back_btn", menu.Store_Ui);
		menu.Nocash_Ui = Obj("NoCashPop", canvas, false);
		Btn("Store_btn", menu.Nocash_Ui);
		Btn("CloseNoCash", menu.Nocash_Ui);
		menu.Settings_Ui = Obj("SettingsPage", canvas, false);
		Btn("Back_btn", menu.Settings_Ui);

		menu.Missions_level = new Text[4];
		for (int i = 0; i < 4; i++)
			menu.Missions_level[i] = Txt("LevelMission" + i, canvas);
		// Fifteen level records are made, one per Missions row, each with its own blank image and
		// a copy of that row. Missions needs at least 15 rows or this loop throws.
		menu.MissionsInLevel = new MenuScript.Leveldata[15];
		for (int i = 0; i < 15; i++)
			menu.MissionsInLevel[i] = new MenuScript.Leveldata { lvlimage = Blank(), MissionData = (string[])Missions[i].Clone() };
		menu.Levelreward_txt = Txt("LevelReward", menu.LevelSelection_Ui);
		menu.Level_imge = Img("LevelImage", menu.LevelSelection_Ui);

		Sound_RS sound = Obj("SoundManager").AddComponent<Sound_RS>();
		// The settings text starts as "Sound on", and Program prints it once the menu has loaded.
		sound.mytxt = Txt("SoundText", menu.Settings_Ui, "Sound on");
		sound.Sound_Btn = GuiTex("SoundButton", null, 64, 64);

		Extras(canvas);
	}

	/// <summary>The exit dialog, discount and video popups, scroll strips and GUI fitters.</summary>
	static void Extras(GameObject canvas)
	{
		// The exit dialog has a portrait panel and a landscape panel. Each has two images, a
		// headline and three buttons whose names end in P or L. Headlines and buttons go in
		// through Set, which finds fields by name whatever their access.
		ExitNewUI exit = Obj("ExitUI", canvas).AddComponent<ExitNewUI>();
		exit.portrateImg = Img("PortraitPanel", exit.gameObject);
		exit.landscape = Img("LandscapePanel", exit.gameObject);
		exit.img1 = Img("img1", exit.portrateImg.gameObject);
		exit.img2 = Img("img2", exit.portrateImg.gameObject);
		exit.img3 = Img("img3", exit.landscape.gameObject);
		exit.img4 = Img("img4", exit.landscape.gameObject);
		Set(exit, "headLineP", Txt("HeadLineP", exit.portrateImg.gameObject));
		Set(exit, "headLineL", Txt("HeadLineL", exit.landscape.gameObject));
		foreach (string b in new[] { "btnYP", "btnNP", "mgCloseP" })
			Set(exit, b, Btn(b, exit.portrateImg.gameObject));
		foreach (string b in new[] { "btnYL", "btnNL", "mgCloseL" })
			Set(exit, b, Btn(b, exit.landscape.gameObject));

		DiscountPopup discount = Obj("DiscountPopup", canvas).AddComponent<DiscountPopup>();
		discount.Description = Txt("Description", discount.gameObject);
		discount.priceText = Txt("Price", discount.gameObject);
		discount.doublePrice = Txt("DoublePrice", discount.gameObject);
		discount.purchasedAlready = Img("PurchasedAlready", discount.gameObject);
		discount.Buttonsparent = Obj("Buttons", discount.gameObject).transform;
		foreach (string b in new[] { "SubScribe", "FBLike", "Follow" })
			Btn(b, discount.Buttonsparent.gameObject);
		// DiscountBuy carries an InappButtonLocker whose price text is its own child.
		discount.discountButton = Obj("DiscountBuy", discount.gameObject).AddComponent<InappButtonLocker>();
		discount.discountButton.priceText = Txt("DiscountPrice", discount.discountButton.gameObject);

		Obj("WatchVideoPop", canvas).AddComponent<WatchVideoPop>();

		// Both level strips use speed 50 with Maxlimit -20 and Minlimit 0. The upgrade strip uses
		// Maxlimit 20 and puts its scroller at height 0.3.
		LevelScroll scroll = Obj("LevelScroll").AddComponent<LevelScroll>();
		scroll.DragableObj = Obj("LevelStrip");
		scroll.TouchTexture = GuiTex("LevelTouch", null, 1280, 400);
		scroll.SpeedScroll = 50;
		scroll.Maxlimit = -20f;
		scroll.Minlimit = 0f;
		scroll.Is_LevelSel = true;
		LevelScroll2 scroll2 = Obj("LevelScroll2").AddComponent<LevelScroll2>();
		scroll2.DragableObj = Obj("LevelStrip2");
		scroll2.TouchTexture = GuiTex("LevelTouch2", null, 1280, 400);
		scroll2.SpeedScroll = 50;
		scroll2.Maxlimit = -20f;
		scroll2.Minlimit = 0f;
		scroll2.Is_LevelSel2 = true;
		Upgrade_Scroll upScroll = Obj("UpgradeScroll").AddComponent<Upgrade_Scroll>();
		upScroll.DragableObj = Obj("UpgradeStrip");
		upScroll.ScrollerObj = At(Obj("UpgradeScroller"), 0, 0.3f, 0);
		upScroll.TouchTexture = GuiTex("UpgradeTouch", null, 640, 800);
		upScroll.SpeedScroll = 50;
		upScroll.Maxlimit = 20f;
		upScroll.Minlimit = 0f;
		upScroll.Is_UpgradePage = true;
		upScroll.Camera_DR = Obj("UpgradeCamera").AddComponent<Camera>();
		// PopupCamera starts inactive and UpgradeCamera starts active.
		upScroll.Camera_Popup = Obj("PopupCamera", null, false).AddComponent<Camera>();

		// GUIFixerArray gets one logo, one title and one full-screen background. GUIFixerNew gets
		// a group holding one icon and one subtitle, with its texture lists empty rather than
		// null.
		GUIFixerArray fixer = Obj("GUIFixer").AddComponent<GUIFixerArray>();
		fixer.MyGUITextures = new[] { GuiTex("Logo", null, 640, 200) };
		fixer.Texts = new[] { Obj("Title").AddComponent<GUIText>() };
		fixer.FullScreenTex = new[] { GuiTex("Background", null, 1280, 800) };
		GUIFixerNew fixerNew = Obj("GUIFixerNew").AddComponent<GUIFixerNew>();
		fixerNew.GUIObj = Obj("GUIGroup");
		GuiTex("GroupIcon", fixerNew.GUIObj, 320, 160);
		fixerNew.MyGUITextures = new GUITexture[0];
		fixerNew.Texts = new[] { Obj("Subtitle").AddComponent<GUIText>() };
		fixerNew.FullScreenTex = new GUITexture[0];
	}
}
