/*
 * Plays the SambaGamePlay scene from Host.Game to its possible ends: time running out, death,
 * completion, the pre-fail resume offer and a resume purchase. Host.Game leaves each test in the
 * city on its mission page, and the clock only starts counting once Begin closes that page.
 * Shooting is a timed StartShooting and StopShooting pair, and Host.Touch sets the dino beside an
 * object for one frame of contacts. The end pages lead back through Loading to the menu, which
 * BackInMenu expects to open on the dino page.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static Host;

public class OutcomeTests
{
	static GameTimerHandler Timer { get { return GameTimerHandler.myScript; } }
	static PlayArea Play { get { return PlayArea.mYScript; } }

	/// <summary>Shoots level 1's tank ahead, turns right and shoots its statue.</summary>
	static void WinLevelOne()
	{
		// The 38 frames of stick pushed 50 to the right decide how far the dino turns before the
		// second burst, so the turn speed and frame time must not change.
		BulletType.mee.StartShooting();
		UnityHost.Seconds(0.5f);
		BulletType.mee.StopShooting();
		CnControls.SimpleJoystick stick = Build.Find("MoveStick").GetComponent<CnControls.SimpleJoystick>();
		stick.Drag(new Vector2(50, 0));
		UnityHost.Frames(38);
		stick.Release();
		BulletType.mee.StartShooting();
		UnityHost.Seconds(0.5f);
		BulletType.mee.StopShooting();
	}

	/// <summary>Shoots what stands ahead of the dino, placed at x, z facing as it spawned.</summary>
	static void ShootFrom(float x, float z)
	{
		// Only position is set; the facing kept from spawning decides what the burst hits.
		DinoController.myScript.transform.position = new Vector3(x, 0, z);
		BulletType.mee.StartShooting();
		UnityHost.Seconds(0.5f);
		BulletType.mee.StopShooting();
	}

	/// <summary>Through Loading back to the menu, which opens on the page ComingForLevels asks for.</summary>
	static void BackInMenu()
	{
		// Three frames cover the load into Loading and the load from it into Menu.
		UnityHost.Frames(3);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.True(MenuScript.myScript.Upgrade_Ui.activeSelf);
		Assert.False(MenuScript.myScript.Menu_Ui.activeSelf);
	}

	[Fact]
	public void G8_TheClockRunsRedAtTheEndAndTimeUpFailsOnce()
	{
		Game(2);
		UnityHost.Seconds(1f);
		// Level 2 starts at 300 seconds, and the clock has not moved before Begin.
		Assert.Equal(300f, Timer.mf_LevelCompleteTimer);
		Begin();
		// At 6.5 seconds the label rounds up to 07; 1.5 seconds later, at 5, it turns red, and
		// after five more seconds time is up.
		Timer.mf_LevelCompleteTimer = 6.5f;
		UnityHost.Frame();
		Assert.Equal("00 : 07", Timer.TimerTxt.text);
		UnityHost.Seconds(1.5f);
		Assert.Equal("<color=#FF0000FF>00 : 05</color>", Timer.TimerTxt.text);
		UnityHost.Seconds(5f);
		Assert.Equal("Time Up!", Play.Failmsg_txt.text);
		Assert.True(Play.PopUpLevelFail.transform.parent.gameObject.activeSelf);
		Assert.Equal(AdsPageType.prelf, GameConfigs2018.currentPageType);
		Assert.Equal(1, Play.Sound_LevelFail.GetComponent<AudioSource>().playCount);

		// Setting completion after time is up shows no complete page and plays no further sound,
		// so the level ends only once.
		DinoCollider.Is_LeveComplete = true;
		UnityHost.Seconds(3f);
		Assert.False(Play.LevelCompletePage.activeSelf);
		Assert.Equal(1, Play.Sound_LevelFail.GetComponent<AudioSource>().playCount);
		Assert.Equal(0, Play.Sound_LevelComp.GetComponent<AudioSource>().playCount);
	}

	[Fact]
	public void G8_ArcadeTimeUpBanksTheScoreAndFailsAfterClosingThePopup()
	{
		Game(3, 1);
		// Mode 1 shows no time-up popup at the start; when time runs out, the score from touching
		// the car is added to the 100 already stored, giving 130.
		Assert.Null(GameObject.Find("TimeUpPop"));
		PlayerPrefs.SetInt(MyGameprefs.TotalScore, 100);
		Touch(Build.Find("Car"));
		Timer.mf_LevelCompleteTimer = 0.1f;
		UnityHost.Seconds(0.5f);
		Assert.Equal(1, Play.Sound_TimeUp.GetComponent<AudioSource>().playCount);
		Assert.Equal(130, PlayerPrefs.GetInt(MyGameprefs.TotalScore));
		Assert.False(Play.PopUpLevelFail.transform.parent.gameObject.activeSelf);
		// The fail page appears between 0.9 and 1.1 seconds after the time-up popup closes.
		Play.CloseTimePop();
		UnityHost.Seconds(0.9f);
		Assert.False(Play.LevelFailPage.activeSelf);
		UnityHost.Seconds(0.2f);
		Assert.True(Play.LevelFailPage.activeSelf);
	}

	[Fact]
	public void G8_HealthAtZeroIsDeath()
	{
		Game(2);
		Begin();
		// Touching the hydrant takes the remaining 20 health, so the death message and the
		// pre-fail popup follow.
		DinoController.myScript.MainDino_player.DinoHealth = 20;
		Touch(Build.Find("Hydrant"));
		UnityHost.Seconds(0.4f);
		Assert.Equal("You're Dead", Play.Failmsg_txt.text);
		Assert.True(Timer.Is_LevelFail);
		Assert.True(Play.PopUpLevel2Fail.activeSelf);
	}

	[Fact]
	public void G9_LevelCompletePaysUnlocksReportsAndReturnsToTheMenu()
	{
		Game(1);
		Begin();
		PlayerPrefs.SetInt(MyGameprefs.Coinns, 1000);
		WinLevelOne();
		// Completion is flagged at once, while its page appears between 1.5 and 2.5 seconds later.
		Assert.True(DinoCollider.Is_LeveComplete);
		UnityHost.Seconds(1.5f);
		Assert.False(Play.LevelCompletePage.activeSelf);
		UnityHost.Seconds(1f);
		Assert.True(Play.LevelCompletePage.activeSelf);
		// The 300 reward is added twice, first 1000 to 1300 and then, through the double-reward
		// video with the default viewer result, to 1600; both totals are reported to the
		// leaderboard.
		Assert.Equal(2, PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1));
		Assert.Equal("300", Levelcompletepage.mee.LevelScore.text);
		Assert.Equal(1300 + 300, PlayerPrefs.GetInt(MyGameprefs.Coinns));
		Assert.Equal("1600", Levelcompletepage.mee.CoinsTxt.text);
		Assert.Equal(300, GameConfigs2018.rewardForThisLevel);
		Assert.Contains("Social.ReportScore 1300 to leaderboard_coins: no user signed in", Debug.Lines);
		Assert.Contains("Social.ReportScore 1600 to leaderboard_coins: no user signed in", Debug.Lines);
		Assert.Equal(GTARewardType.videoRewardCoinsDouble, GameConfigs2018.currentRewardDetrails);

		Levelcompletepage.mee.ButtonClicks(Build.Find("Nextlevel"));
		BackInMenu();
		Assert.Equal(2, LevelSelectionPage.CurrentLevel);
	}

	[Fact]
	public void G9_LevelTwoIsPlayedToItsCompletePage()
	{
		Game(2);
		Begin();
		// The two bursts don't finish level 2, but touching the soldier does, and the stored level
		// score equals DinoCollider.DamageScore.
		ShootFrom(0, 0);
		ShootFrom(0, -60);
		Assert.False(DinoCollider.Is_LeveComplete);
		Touch(Build.Find("Soldier"));
		Assert.True(DinoCollider.Is_LeveComplete);
		Assert.Equal(DinoCollider.DamageScore, PlayerPrefs.GetInt(MyGameprefs.LevelScore));
		UnityHost.Seconds(2.2f);
		Assert.True(Play.LevelCompletePage.activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1));
	}

	[Fact]
	public void G9_TheLastLevelUnlocksNoFurther()
	{
		Game(15);
		Begin();
		// Level 15 needs every target: the fifteen soldiers by touch, then both bursts and level
		// one's route; the unlocks stay at 15, and the level page opens on Mission 15 with no
		// errors logged.
		Touch(Build.Find("Soldier"));
		for (int i = 1; i < 15; i++)
			Touch(Build.Find("Soldier" + i));
		ShootFrom(0, -60);
		ShootFrom(0, 0);
		WinLevelOne();
		UnityHost.Seconds(2.2f);
		Assert.True(Play.LevelCompletePage.activeSelf);
		Assert.Equal(15, PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1));
		Levelcompletepage.mee.ButtonClicks(Build.Find("charaselect"));
		BackInMenu();
		UnityHost.Seconds(1.5f);
		Click("DinoPlay");
		Assert.Equal("Mission 15", Text("MissionNum"));
		Assert.Empty(UnityHost.Errors);
	}

	[Fact]
	public void G9_ReplayingAnEarlierLevelDoesNotChangeTheUnlocksAndASkippedVideoPaysNoDouble()
	{
		Game(1);
		// With 3 levels already unlocked, replaying level 1 leaves the count at 3, and the skipped
		// video means the 300 reward is paid only once onto Fresh's 0 coins.
		PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1, 3);
		Begin();
		Advertisement.ViewerResult = ShowResult.Skipped;
		WinLevelOne();
		UnityHost.Seconds(2.5f);
		Assert.True(Play.LevelCompletePage.activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1));
		Assert.Equal(300, PlayerPrefs.GetInt(MyGameprefs.Coinns));
		Levelcompletepage.mee.ButtonClicks(Build.Find("charaselect"));
		BackInMenu();
	}

	[Fact]
	public void G10_PreFailPopupResumeVideoAndFailPage()
	{
		Game(2);
		Begin();
		// A clock near zero brings up the first pre-fail popup; resuming from it fills health to
		// 100, sets the clock to 60 seconds and clears the fail state, and the clock then counts
		// down again.
		Timer.mf_LevelCompleteTimer = 0.05f;
		UnityHost.Frames(3);
		Assert.True(Play.PopUpLevel2Fail.activeSelf);
		Assert.False(Play.PopUpLevelFail.activeSelf);
		DinoController.myScript.MainDino_player.DinoHealth = 30;
		Play.ResumeGamePlay();
		Assert.Equal(100f, DinoController.myScript.MainDino_player.DinoHealth);
		Assert.Equal(1f, DinoController.myScript.HealthObj_ui.fillAmount);
		Assert.InRange(Timer.mf_LevelCompleteTimer, 59.9f, 60.1f);
		Assert.False(Timer.Is_LevelFail);
		Assert.False(Play.PopUpLevelFail.transform.parent.gameObject.activeSelf);
		UnityHost.Seconds(1f);
		Assert.InRange(Timer.mf_LevelCompleteTimer, 58.9f, 59.1f);

		// With FreeResume false the other popup appears, and a skipped video makes the resume
		// fail; retryLevel opens the fail page, and 0.6 seconds later the ads page type changes.
		PlayerPrefs.SetString("FreeResume", "false");
		Timer.mf_LevelCompleteTimer = 0.05f;
		UnityHost.Frames(3);
		Assert.True(Play.PopUpLevelFail.activeSelf);
		Advertisement.ViewerResult = ShowResult.Skipped;
		Play.ResumeGamePlay();
		Assert.True(Timer.Is_LevelFail);
		GamePlayScript.mee.ButtonClicks(Build.Find("retryLevel"));
		Assert.True(Play.LevelFailPage.activeSelf);
		Assert.False(Play.PopUpLevelFail.transform.parent.gameObject.activeSelf);
		UnityHost.Seconds(0.6f);
		Assert.Equal(AdsPageType.lf, GameConfigs2018.currentPageType);
		Play.LevelFailPage.GetComponent<LevelFailPage>().ButtonClicks(Build.Find("Retrylevel"));
		BackInMenu();
	}

	[Fact]
	public void A3_FullHealthResumePurchaseGivesHealthAndTime()
	{
		Game(2);
		Begin();
		Timer.mf_LevelCompleteTimer = 10f;
		DinoController.myScript.MainDino_player.DinoHealth = 10;
		// Product 4 without a paid answer changes nothing; once paid, it sets FreeResume, fills
		// health to 100 and adds 60 seconds to the 10 left, giving 70.
		Zenritro_IABManager.mee.BUY(4);
		Assert.Equal(10f, DinoController.myScript.MainDino_player.DinoHealth);
		Prime31.GoogleIAB.AnswerNextPurchasePaid();
		Zenritro_IABManager.mee.BUY(4);
		Assert.Equal("true", PlayerPrefs.GetString("FreeResume"));
		Assert.Equal(100f, DinoController.myScript.MainDino_player.DinoHealth);
		Assert.InRange(Timer.mf_LevelCompleteTimer, 69.9f, 70.1f);
	}
}
