// The host's part: starts the game on the stand-in engine, loads Menu and plays the main flow
// with scripted input, printing what a player would see.
using System;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Drives the game from Boot through the menu and the level choice, then plays one city level and
/// goes back to the menu. Time moves forward through UnityHost.Seconds and Frames. Buttons are
/// pressed by passing the found object to the click handler of the page that owns it. Each printed
/// line is stamped with game time, and any script errors collected are reported at the end.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Build.Boot();
		Application.LoadLevel("Menu");
		// Game time moves on so the menu's start-up runs before its texts are read.
		UnityHost.Seconds(1.5f);
		Say("Menu loaded: coins " + PlayerPrefs.GetInt(MyGameprefs.Coinns) + ", levels unlocked " + PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1) + ", " + Object.FindObjectOfType<Sound_RS>().mytxt.text);

		Click("MenuPlay");
		Say("Dino page: " + Text("DinoName") + ", price " + Text("DinoPrice"));
		Click("NextDino");
		Say("Next dino: " + Text("DinoName") + ", price " + Text("DinoPrice"));
		Click("PrevDino");
		Click("DinoBuy");
		Say("Bought " + Text("DinoName") + ": owned=" + PlayerPrefs.GetString(MyGameprefs.UnLckDino1) + ", coins " + Text("coinns"));
		Click("DinoPlay");
		Say("Level page: " + Text("MissionNum") + ", " + MenuScript.myScript.Levelreward_txt.text);
		Click("NextLevel");
		// GameObject.Find sees only active objects, so "(locked)" prints only while the lock
		// button is shown.
		Say("Next level: " + Text("MissionNum") + (GameObject.Find("LevelLock") != null ? " (locked)" : ""));
		Click("prevLevel");
		Click("LevelPlay");
		Say("Level " + PlayerPrefs.GetInt(MyGameprefs.Current1Level) + " chosen, loading " + Loading_RS.levelName);
		UnityHost.Frames(3);
		Say("Scene: " + Application.loadedLevelName);
		UnityHost.Seconds(1.5f);

		GamePlayScript game = GamePlayScript.mee;
		// GameScene makes the help page hidden, so it is closed here only if a script has shown
		// it.
		if (GameObject.Find("HelpPage") != null)
		{
			Say("Help shown; closing it");
			game.ButtonClicks(Build.Find("HelpcloseBtn"));
		}
		Say("Briefing: " + LevelMissionpage.mee.MissionTime_txt.text + " | " + PlayArea.mYScript.Text_TargetCount.text.Replace("\n", " "));
		LevelMissionpage.mee.ButtonClicks(Build.Find("MissionContinue"));
		Say("Mission started, timer " + GameTimerHandler.myScript.TimerTxt.text);

		// This first volley is fired before any turn, and Tick(1) and Tick(0) then report both
		// mission rows' texts.
		BulletType.mee.StartShooting();
		UnityHost.Seconds(1.2f);
		BulletType.mee.StopShooting();
		Say("Shot ahead: " + Tick(1) + " | " + Tick(0));

		CnControls.SimpleJoystick stick = Build.Find("MoveStick").GetComponent<CnControls.SimpleJoystick>();
		// The stick is held right for 38 frames, and one more frame runs after release before the
		// angle is read.
		stick.Drag(new Vector2(50, 0));
		UnityHost.Frames(38);
		stick.Release();
		UnityHost.Frame();
		Say("Turned to " + DinoController.myScript.transform.eulerAngles.y.ToString("F0") + " degrees");
		BulletType.mee.StartShooting();
		UnityHost.Seconds(1.2f);
		BulletType.mee.StopShooting();
		Say("Shot again: " + Tick(1) + " | " + Tick(0) + " | " + PlayArea.mYScript.Text_TargetCount.text.Replace("\n", " "));

		UnityHost.Seconds(2.5f);
		// The check is true only while LevelCompletePage is active, since Find skips inactive
		// objects.
		Say("Level complete page: " + (GameObject.Find("LevelCompletePage") != null) + ", level coins " + Text("LevelCoins") + ", reward " + Text("RewardCoins") + ", coins " + Text("coinns") + ", levels unlocked " + PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1));
		Levelcompletepage.mee.ButtonClicks(Build.Find("Nextlevel"));
		UnityHost.Frames(3);
		UnityHost.Seconds(1.5f);
		Say("Back in " + Application.loadedLevelName + ": " + (GameObject.Find("DinoPage") != null ? "dino page" : "main page") + " open; coins " + PlayerPrefs.GetInt(MyGameprefs.Coinns));
		Click("DinoPlay");
		Say("Level page: " + Text("MissionNum") + (GameObject.Find("LevelLock") != null ? " (locked)" : " (unlocked)"));
		if (UnityHost.Errors.Count > 0)
			Say(UnityHost.Errors.Count + " script errors, first: " + UnityHost.Errors[0].Message);
	}

	static void Say(string line) { Console.WriteLine("[" + Time.time.ToString("F1") + "s] " + line); }

	static string Text(string name) { return Build.Find(name).GetComponent<Text>().text; }

	/// <summary>
	/// Child 1 of a tick row is its TickText, because GameScene creates Icon before it.
	/// </summary>
	static string Tick(int row) { return GamePlayScript.mee.MissionsObj_ui[row].transform.GetChild(1).GetComponent<Text>().text; }

	/// <summary>What the menu's buttons do: MenuScript's handler with the clicked object, then time
	/// for the debounce and the shutter.</summary>
	static void Click(string name)
	{
		MenuScript.myScript.BUttonClick(Build.Find(name));
		UnityHost.Seconds(0.8f);
	}
}
