/*
 * Drives city levels through Host's helpers and checks what each step leaves in the scripts'
 * public fields and saved prefs: the mission pages, the level timer, key and stick movement, the
 * camera stick and cannon aim, the bullet pool, smash counts and score, health and hydrant blasts.
 * Each test opens a level with Game and, where it needs the clock running, calls Begin. It then
 * feeds input through the stubbed Input, a joystick's Drag and Release or direct method calls, and
 * advances time with UnityHost frames before asserting.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Host;

public class GameTests
{
	static CityTaskScript Task { get { return CityTaskScript.myScript; } }
	static DinoCollider Hits { get { return DinoCollider.myScript; } }

	[Theory]
	[InlineData(1, 0)]
	[InlineData(5, 2)]
	[InlineData(12, 9)]
	public void G1_LevelStartPlacesTheDinoAndSetsTheMission(int level, int dino)
	{
		// Exactly one of the ten dino bodies, the one named by the third argument, must be active;
		// the dino must stand at LevelsObj for the level, and the camera at the first CamPos.
		Game(level, 0, dino);
		Assert.Equal(new[] { dino }, Enumerable.Range(0, 10).Where(i => Dino.MyDino[i].activeSelf));
		Assert.Equal(Dino.LevelsObj[level - 1].transform.position, Dino.transform.position);
		Assert.Equal(Dino.MainDino_player.CamPos[0].transform.position, Dino.MyCameraa.transform.position);
		Assert.False(PlayArea.mYScript.Is_GameStarted);
		string[] missions = MenuScene.Missions[level - 1];
		// The row count is the number of non-empty strings in the level's MenuScene.Missions
		// entry; both pages must hold that many rows, and each row's Tick text must start out
		// equal to its mission string.
		int rows = missions.Count(m => m != string.Empty);
		Assert.Equal(rows, LevelMissionpage.mee.MyLevelMissionSprite.Count);
		Assert.Equal(rows, LevelMissionpage.mee.MissionsObj_ui.Count(r => r != null));
		Assert.Equal(rows, GamePlayScript.mee.MissionsObj_ui.Count(r => r != null));
		for (int i = 0; i < rows; i++)
			Assert.Equal(missions[i], Tick(i));
		Assert.Equal("Target   \n0 / " + Task.TargetCount, PlayArea.mYScript.Text_TargetCount.text);
		if (level == 1)
		{
			Assert.Contains("01 : 00", LevelMissionpage.mee.MissionTime_txt.text);
			Assert.Equal(new[] { 1, 1, 0, 4 }, new[] { Task.Count_Statue, Task.Count_Tanker, Task.Count_Soldier, Task.TargetCount });
			Assert.Same(GamePlayScript.mee.MissionsObj_ui[0].gameObject, Task.TickObj_Statue);
		}
		else if (level == 5)
		{
			Assert.Contains("05 : 00", LevelMissionpage.mee.MissionTime_txt.text);
			// Level 5's target of 11 is the sum of its 1 boat, 8 soldiers and 2 tankers.
			Assert.Equal(new[] { 1, 8, 2, 11 }, new[] { Task.Count_Boats, Task.Count_Soldier, Task.Count_Tanker, Task.TargetCount });
			Assert.Same(GamePlayScript.mee.MissionsObj_ui[0].gameObject, Task.TickObj_Boat);
			Assert.True(LevelMissionpage.mee.gameObject.activeSelf);
		}
		else
		{
			// Level 12 gets 360 seconds, shown as 06 : 00, and its target of 32 is 1 boat plus 27
			// soldiers plus 4 tankers.
			Assert.Contains("06 : 00", LevelMissionpage.mee.MissionTime_txt.text);
			Assert.Equal(360f, GameTimerHandler.myScript.mf_LevelCompleteTimer);
			Assert.Equal(new[] { 1, 27, 4, 32 }, new[] { Task.Count_Boats, Task.Count_Soldier, Task.Count_Tanker, Task.TargetCount });
			Assert.Same(GamePlayScript.mee.MissionsObj_ui[2].gameObject, Task.TickObj_Tanker);
		}
	}

	[Fact]
	public void G1_ArcadeStartsAtOnceOnTenMinutes()
	{
		Game(4, 1);
		Assert.True(PlayArea.mYScript.Is_GameStarted);
		// Passes both when the mission page was never created and when it exists but is inactive.
		Assert.False(LevelMissionpage.mee != null && LevelMissionpage.mee.gameObject.activeInHierarchy);
		// Ten minutes is 600 seconds; the range just below it allows for time already run once
		// play has started.
		Assert.InRange(GameTimerHandler.myScript.mf_LevelCompleteTimer, 598f, 599.9f);
		Assert.Equal(string.Empty, PlayArea.mYScript.Text_TargetCount.text);
	}

	[Fact]
	public void G2_MissionContinueStartsTheClockAndHelpShowsOncePerRun()
	{
		Game(1);
		Assert.True(Build.Find("HelpPage").activeSelf);
		Assert.False(LevelMissionpage.mee.gameObject.activeSelf);
		Begin();
		Assert.True(PlayArea.mYScript.Is_GameStarted);
		Assert.True(LevelMissionpage.gameStarted);
		UnityHost.Seconds(2f);
		// Level 1's 60 seconds less the 2 just run, about 100 frames of 0.02, leaves about 58,
		// shown as 00 : 58.
		Assert.InRange(GameTimerHandler.myScript.mf_LevelCompleteTimer, 57f, 58.1f);
		Assert.Equal("00 : 58", GameTimerHandler.myScript.TimerTxt.text);

		PlayArea.mYScript.RetryLevel();
		UnityHost.Frames(3);
		UnityHost.Seconds(1.2f);
		// After a retry the help page must be gone and the mission page shown instead, which is
		// the once-per-run rule.
		Assert.Null(GameObject.Find("HelpPage"));
		Assert.True(LevelMissionpage.mee.gameObject.activeSelf);
	}

	[Fact]
	public void G3_KeysAndStickWalkRunBackTurnAndJump()
	{
		Game(2);
		Begin();
		Animation clips = Dino.MyDino[0].GetComponent<Animation>();
		Assert.Equal("IdleNew", clips.clip);
		Vector3 start = Dino.transform.position;
		Input.SetKey(KeyCode.UpArrow, true);
		UnityHost.Seconds(1f);
		Input.SetKey(KeyCode.UpArrow, false);
		Assert.InRange(Dino.transform.position.x - start.x, 8.5f, 9.5f);
		Assert.Equal("RunNew", clips.clip);
		Assert.True(Dino.Sound_FootStep.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(new Vector3(10, 0, 0), Dino.DinoMovement);

		// The stick steers by its drag offset: (30, 50) held a second must move the dino 25 to 35
		// units and bring its yaw to 34 to 38 degrees, then (50, -50) for half a second to 64 to
		// 68.
		CnControls.SimpleJoystick stick = Build.Find("MoveStick").GetComponent<CnControls.SimpleJoystick>();
		stick.Drag(new Vector2(30, 50));
		start = Dino.transform.position;
		UnityHost.Seconds(1f);
		Assert.InRange(Vector3.Distance(start, Dino.transform.position), 25f, 35f);
		Assert.InRange(Dino.transform.eulerAngles.y, 34f, 38f);
		stick.Drag(new Vector2(50, -50));
		UnityHost.Seconds(0.5f);
		Assert.InRange(Dino.transform.eulerAngles.y, 64f, 68f);
		stick.Release();
		UnityHost.Frame();
		Assert.Equal("IdleNew", clips.clip);
		Vector3 facing = Dino.transform.right;
		// Moved gives half a second of travel; forward must point along transform.right and back
		// along its opposite, so the dino walks along its own right axis rather than its forward.
		Assert.True((Moved(KeyCode.UpArrow).normalized - facing).magnitude < 0.01f);
		Assert.True((Moved(KeyCode.DownArrow).normalized + facing).magnitude < 0.01f);

		Rigidbody body = Dino.GetComponent<Rigidbody>();
		Input.SetKey(KeyCode.Space, true);
		UnityHost.Frame();
		Input.SetKey(KeyCode.Space, false);
		UnityHost.Seconds(0.5f);
		Input.SetKey(KeyCode.Space, true);
		UnityHost.Frame();
		Input.SetKey(KeyCode.Space, false);
		Assert.Equal(3000f, body.velocity.y);
		UnityHost.Seconds(0.6f);
		Dino.JumpFromButton();
		Assert.Equal(6000f, body.velocity.y);
	}

	/// <summary>How far the dino goes while the key is held for half a second.</summary>
	static Vector3 Moved(KeyCode key)
	{
		Vector3 start = Dino.transform.position;
		Input.SetKey(key, true);
		UnityHost.Seconds(0.5f);
		Input.SetKey(key, false);
		return Dino.transform.position - start;
	}

	[Fact]
	public void G4_CameraStickTurnsTheParentAndPitchesTheCannons()
	{
		Game(2);
		Begin();
		CnControls.SimpleJoystick look = Build.Find("CameraStick").GetComponent<CnControls.SimpleJoystick>();
		look.Drag(new Vector2(50, 25));
		UnityHost.Seconds(1f);
		look.Release();
		// After a second of the (50, 25) look drag, the turn is read on the dino's own yaw and the
		// pitch on each cannon's local rotation; one more frame after the release must leave
		// cannon 0's aim as it was.
		Assert.InRange(Dino.transform.eulerAngles.y, 20f, 22f);
		GameObject[] cannons = Dino.MainDino_player.MyCannon;
		AssertAim(-15, 270, 180, cannons[0]);
		AssertAim(-15, 270, 0, cannons[1]);
		AssertAim(-15, 270, 180, cannons[2]);
		UnityHost.Frame();
		AssertAim(-15, 270, 180, cannons[0]);
		Vector3 ahead = Dino.MyCameraa.transform.forward;
		look.Drag(new Vector2(0, -10));
		UnityHost.Seconds(1f);
		// A small downward look drag held for a second must change the camera's forward by less
		// than 0.1.
		Assert.True((ahead - Dino.MyCameraa.transform.forward).magnitude < 0.1f);
	}

	/// <summary>
	/// Compares only where the cannon's local forward axis points, within 0.01, so any Euler triple
	/// giving that direction passes; the failure message prints both vectors.
	/// </summary>
	static void AssertAim(float x, float y, float z, GameObject cannon)
	{
		Vector3 expected = Quaternion.Euler(x, y, z) * Vector3.forward, actual = cannon.transform.localRotation * Vector3.forward;
		Assert.True((expected - actual).magnitude < 0.01f, "aim " + actual + " expected " + expected);
	}

	[Fact]
	public void G5_ShootingFiresEveryShootPointEachSecondFromTheWrappingPool()
	{
		Game(2);
		Begin();
		Transform pool = BulletType.mee.AllBullets.transform;
		// Starting at 46 in a pool of 48, the first volley lights three bullets, 46, 47 and then 0
		// as the index wraps, and leaves the counter at 1.
		BulletGenrator.bulletCount = 46;
		BulletType.mee.StartShooting();
		Assert.True(CnControls.SimpleJoystick.Isdraging);
		Assert.Equal(new[] { 0, 46, 47 }, Enumerable.Range(0, 48).Where(i => pool.GetChild(i).gameObject.activeSelf));
		Vector3 target = Dino.MainDino_player.TargetPoint.transform.position;
		float before = Vector3.Distance(pool.GetChild(0).position, target);
		UnityHost.Seconds(0.3f);
		Assert.True(Vector3.Distance(pool.GetChild(0).position, target) < before - 10f);
		UnityHost.Seconds(0.75f);
		// A second volley after one second fires 1, 2 and 3, so the counter reads 4.
		Assert.Equal(4, BulletGenrator.bulletCount);
		BulletType.mee.StopShooting();
		BulletType.mee.StartShooting();
		UnityHost.Seconds(0.98f);
		BulletType.mee.StopShooting();
		UnityHost.Seconds(2f);
		// The restart fires 4, 5 and 6 at once, giving 7; stopping at 0.98 s comes before the next
		// volley, and nothing fires while stopped.
		Assert.Equal(7, BulletGenrator.bulletCount);
		Assert.False(CnControls.SimpleJoystick.Isdraging);
	}

	[Fact]
	public void G6_SmashingScoresCountsAndKnocksTargets()
	{
		Game(3);
		Begin();
		GameObject[] squad = { Build.Find("Soldier"), Build.Find("Soldier1"), Build.Find("Soldier2"), Build.Find("Soldier3"), Build.Find("Soldier4") };
		Touch(squad[0]);
		Assert.Equal("Soldiers: 1/4", Tick(0));
		Assert.Equal(10, Hits.ScoreInGame);
		Assert.False(squad[0].activeSelf);
		for (int i = 1; i < 5; i++)
			Touch(squad[i]);
		Assert.Equal("Task Completed", Tick(0));
		Assert.Equal(Color.green, GamePlayScript.mee.MissionsObj_ui[0].transform.GetChild(1).GetComponent<Text>().color);
		// Count_Soldier keeps counting to 5, while TargetCountDone stops at the level's 4 soldiers
		// and the row turns green.
		Assert.Equal(5, DinoCollider.Count_Soldier);
		Assert.Equal(4, Task.TargetCountDone);

		GameObject car = Build.Find("Car");
		Touch(car);
		Assert.Equal(80, Hits.ScoreInGame);
		Assert.False(car.GetComponent<hoMove>().moving);
		Assert.False(car.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled);
		Assert.True(car.transform.GetChild(0).gameObject.activeSelf);
		// The car is pushed with 60 times the dino's movement vector and retagged SecondHit; after
		// 3.1 seconds its Rigidbody must be gone.
		Assert.Equal(Dino.DinoMovement * 60, car.GetComponent<Rigidbody>().velocity);
		Assert.Equal("SecondHit", car.tag);
		UnityHost.Seconds(3.1f);
		Assert.Null(car.GetComponent<Rigidbody>());

		GameObject person = Build.Find("Person");
		Touch(person);
		Assert.Equal(130, Hits.ScoreInGame);
		Assert.Equal(new[] { "DieAnim" }, person.GetComponent<Animator>().triggers);
		Assert.False(person.activeSelf);
		Assert.Equal("Blood", person.transform.GetChild(0).name);
		Assert.Equal("Damage   130", Hits.Text_ScoreInGame.text);
		Assert.Equal(130, PlayerPrefs.GetInt(MyGameprefs.LevelScore));

		GameObject boat = Build.Find("Boat");
		Touch(boat);
		Assert.False(boat.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled);
		Assert.Equal(0f, boat.GetComponent<Rigidbody>().velocity.y);
		RoamAnim1 stag = Build.Find("Stag").GetComponent<RoamAnim1>();
		Touch(stag.gameObject);
		Assert.True(stag.Is_Died);
		Assert.Equal("DieNew", stag.GetComponent<Animation>().clip);
		Assert.True(stag.transform.GetChild(1).gameObject.activeSelf);
	}

	[Fact]
	public void G6_AShotSoldierCountsOnceLikeAStompedOne()
	{
		Game(3);
		Begin();
		// The dino stands 40 units left of the soldier and shoots for 0.8 s to kill it with a
		// bullet; stomping Soldier1 then makes 2, so the shot soldier counted exactly once.
		Dino.transform.position = Build.Find("Soldier").transform.position - new Vector3(40, 1, 0);
		BulletType.mee.StartShooting();
		UnityHost.Seconds(0.8f);
		BulletType.mee.StopShooting();
		Assert.False(GameObject.Find("Soldier"));
		Touch(Build.Find("Soldier1"));
		Assert.Equal(2, DinoCollider.Count_Soldier);
		Assert.Equal(2, Task.TargetCountDone);
		Assert.Equal("Soldiers: 2/4", Tick(0));
	}

	[Fact]
	public void G6_BreathHealsToFullAndAHydrantBlastCostsHalfItsDamage()
	{
		Game(2);
		Begin();
		Dino_Obj body = Dino.MainDino_player;
		body.DinoHealth = 70;
		Touch(Build.Find("Breath"));
		Assert.Equal(100f, body.DinoHealth);
		// The health bar fill follows health out of 100: 100 gives 1, and 75 after the hydrant
		// gives 0.75.
		Assert.Equal(1f, Dino.HealthObj_ui.fillAmount);
		GameObject hydrant = Build.Find("Hydrant");
		Touch(hydrant);
		Assert.Equal(75f, body.DinoHealth);
		Assert.Equal(0.75f, Dino.HealthObj_ui.fillAmount);
		Assert.True(Build.Find("HydrantBlast").activeSelf);
		Assert.True(hydrant.GetComponent<BoxCollider>().isTrigger);
		Assert.Equal(1, PlayArea.mYScript.Sound_Blast1.playCount);
		UnityHost.Seconds(0.3f);
		// The hydrant, whose collider became a trigger on the blast, is expected to switch off
		// within 0.3 s.
		Assert.False(hydrant.activeSelf);
	}

	[Fact]
	public void G7_BulletsAndBlastsWreckTanksAndStatuesOnce()
	{
		Game(1);
		Begin();
		BulletType.mee.StartShooting();
		UnityHost.Seconds(0.8f);
		BulletType.mee.StopShooting();
		Assert.Null(GameObject.Find("Tank"));
		// One tanker completes level 1's tanker row, row 1, while row 0 still shows Statue and the
		// level is not yet complete.
		Assert.Equal(1, DinoCollider.Count_Tanker);
		Assert.Equal(1, Task.TargetCountDone);
		Assert.Equal("Task Completed", Tick(1));
		Assert.Equal("Statue", Tick(0));
		Assert.False(DinoCollider.Is_LeveComplete);

		GameObject statue = Build.Find("Statue");
		GameObject hydrant = Build.Find("Hydrant");
		// The hydrant is moved 5 units left of the statue, and a frame is run before the touch so
		// the move is in place; the frame after the touch is when the statue must be down.
		hydrant.transform.position = statue.transform.position + new Vector3(-5, 0, 0);
		UnityHost.Frame();
		Touch(hydrant);
		UnityHost.Frame();
		Assert.False(statue.activeSelf);
		Assert.Equal("Task Completed", Tick(0));
		// Passes if the level is already complete or PlayArea still has LevelUpPopup pending as an
		// Invoke.
		Assert.True(DinoCollider.Is_LeveComplete || PlayArea.mYScript.IsInvoking("LevelUpPopup"));
		// Damaging the wrecked statue again must not count it twice: Count_Statue stays 1 and
		// TargetCountDone 2.
		statue.GetComponent<TanksAi>().RecieveDamage(100);
		Assert.Equal(1, DinoCollider.Count_Statue);
		Assert.Equal(2, Task.TargetCountDone);
	}
}
