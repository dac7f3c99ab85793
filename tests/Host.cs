using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the example does and plays it as a player would.</summary>
public static class Host
{
	/// <summary>A new run: fresh world, prefs and device, and the game's statics as a new process has them.</summary>
	public static void Fresh()
	{
		Build.Boot();
		typeof(HelpPopUp).GetField("_popUpshown", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
		Sound_RS.Sound = true;
		UpgardePage.CountM = 0;
		LevelSelectionPage.CountM = 0;
		MenuScript.ComingForLevels = false;
		DinoCollider.Is_LeveComplete = false;
		DinoCollider.Count_Boats = 0;
		GameConfigs2018.fromPromo = false;
		GameConfigs2018.isTester = false;
		CnControls.SimpleJoystick.PointerMove = false;
		BulletGenrator.bulletCount = 0;
	}

	/// <summary>A fresh run that loads the menu and lets its shutter open.</summary>
	public static void Menu()
	{
		Fresh();
		Application.LoadLevel("Menu");
		UnityHost.Seconds(1.5f);
	}

	/// <summary>What a menu button does: MenuScript's handler with the clicked object.</summary>
	public static void Click(string name)
	{
		MenuScript.myScript.BUttonClick(Build.Find(name));
		UnityHost.Seconds(0.8f);
	}

	/// <summary>From the main page to the level page, buying the free first dino on the way.</summary>
	public static void LevelPage()
	{
		Click("MenuPlay");
		Click("DinoBuy");
		Click("DinoPlay");
	}

	/// <summary>From the menu through Loading into the city scene at this level.</summary>
	public static void Game(int level, int mode = 0, int dino = 0)
	{
		Fresh();
		PlayerPrefs.SetInt(MyGameprefs.UnLckdLevels, 1);
		PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1, level);
		PlayerPrefs.SetInt(MyGameprefs.GameMode, mode);
		PlayerPrefs.SetString(MyGameprefs.UnLckDino1, "true");
		Application.LoadLevel("Menu");
		UnityHost.Seconds(1.5f);
		PlayerPrefs.SetString("dino" + dino, "true");
		Click("MenuPlay");
		for (int i = 0; i < dino; i++)
			UpgardePage.mee.NextDino();
		Click("DinoPlay");
		Assert.Equal("Mission " + level, Text("MissionNum"));
		MenuScript.myScript.BUttonClick(Build.Find("LevelPlay"));
		UnityHost.Frames(3);
		Assert.Equal("SambaGamePlay", Application.loadedLevelName);
		UnityHost.Seconds(1.2f);
	}

	/// <summary>Closes the help if shown and presses MissionContinue.</summary>
	public static void Begin()
	{
		if (GameObject.Find("HelpPage") != null)
			GamePlayScript.mee.ButtonClicks(Build.Find("HelpcloseBtn"));
		LevelMissionpage.mee.ButtonClicks(Build.Find("MissionContinue"));
		UnityHost.Frame();
	}

	public static DinoController Dino { get { return DinoController.myScript; } }

	/// <summary>Puts the player beside a target (2 units before it) and lets one frame's contacts run.</summary>
	public static void Touch(GameObject target)
	{
		Dino.transform.position = target.transform.position - new Vector3(2, 1, 0);
		UnityHost.Frame();
	}

	public static string Tick(int row) { return GamePlayScript.mee.MissionsObj_ui[row].transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text; }

	public static string Text(string name) { return Build.Find(name).GetComponent<UnityEngine.UI.Text>().text; }
}
