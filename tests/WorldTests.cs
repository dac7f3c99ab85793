/*
 * Two tests drive the gameplay scene through the host. They press named buttons, advance simulated
 * time with UnityHost.Seconds and UnityHost.Frames, and then assert on the scene's state. Each
 * test calls Game(2) and then Begin() before it reads the static singletons (mee, myScript,
 * mYScript), and those singletons plus Time.timeScale are the state that the steps share. The
 * first test covers pause, the minimap, zoom, the mission panel, the camera switch, retry and
 * home. The second covers moving actors, input, several small components and the config singleton.
 */
using UnityEngine;
using Xunit;
using static Host;

public class WorldTests
{
	/// <summary>
	/// The property reads GamePlayScript.mee on every access, so after a scene reload it returns
	/// whichever instance is current.
	/// </summary>
	static GamePlayScript Game_ { get { return GamePlayScript.mee; } }

	/// <summary>
	/// The object is looked up by its scene name, so a renamed button makes Build.Find miss it.
	/// </summary>
	static void Press(string name) { Game_.ButtonClicks(Build.Find(name)); }

	[Fact]
	public void G11_InGameButtonsPauseMapZoomSlideAndMoveTheCamera()
	{
		Game(2);
		Begin();
		Camera map = Game_.MinmapCam.GetComponent<Camera>();
		Press("miniMap_btn");
		// Opening the minimap stops time; closeBtnPause later restores the time scale to 1.
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Game_.LegendMapObj.activeSelf);
		Assert.Equal(300f, map.orthographicSize);
		Assert.Equal(1, map.cullingMask);
		Assert.Equal(Vector3.one * 3, Game_.DinoArrow.transform.localScale);
		Assert.Null(map.transform.parent);
		// Pressing the legend map sets the static dragBegin flag, and only StopDrag clears it.
		Press("legendMap_btn");
		Assert.True(GamePlayScript.dragBegin);
		Game_.StopDrag();
		Assert.False(GamePlayScript.dragBegin);
		Press("closeBtnPause");
		Assert.False(Game_.LegendMapObj.activeSelf);
		Assert.Equal(1f, Time.timeScale);

		Press("PauseBtn");
		Assert.True(PlayArea.mYScript.PausePage.activeSelf);
		// The timer is read while paused, and one simulated second must leave it unchanged.
		float clock = GameTimerHandler.myScript.mf_LevelCompleteTimer;
		UnityHost.Seconds(1f);
		Assert.Equal(clock, GameTimerHandler.myScript.mf_LevelCompleteTimer);
		Press("closeBtnPause");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(PlayArea.mYScript.PausePage.activeSelf);
		// The closed minimap follows the dino as its child at height 800 with size 80 and mask 2,
		// against 300 and mask 1 with no parent when open.
		Assert.Equal(80f, map.orthographicSize);
		Assert.Equal(2, map.cullingMask);
		Assert.Same(DinoController.myScript.transform, map.transform.parent);
		Assert.Equal(new Vector3(0, 800, 0), map.transform.localPosition);

		// ZoomInOut toggles both cameras: the first call sets 40, the second sets 60.
		Game_.ZoomInOut();
		Assert.Equal(40f, Game_.GetComponent<Camera>().fieldOfView);
		Assert.Equal(40f, Game_.pointerCam.fieldOfView);
		Game_.ZoomInOut();
		Assert.Equal(60f, Game_.pointerCam.fieldOfView);

		GameObject panel = Build.Find("MissionPanel");
		Game_.Mission_btn(panel);
		// The wait of 0.6 s lets the slide finish: the first call moves the panel to y 150, the
		// second back to 18.
		UnityHost.Seconds(0.6f);
		Assert.Equal(150f, panel.transform.localPosition.y, 2);
		Game_.Mission_btn(panel);
		UnityHost.Seconds(0.6f);
		Assert.Equal(18f, panel.transform.localPosition.y, 2);

		// cameraBtn alternates between CamPos[1] and CamPos[0].
		Press("cameraBtn");
		Assert.Equal(DinoController.myScript.MainDino_player.CamPos[1].transform.position, DinoController.myScript.MyCameraa.transform.position);
		Press("cameraBtn");
		Assert.Equal(DinoController.myScript.MainDino_player.CamPos[0].transform.position, DinoController.myScript.MyCameraa.transform.position);

		Press("PauseBtn");
		// Retry is called while paused, and time must be running again before three frames reload
		// SambaGamePlay.
		PlayArea.mYScript.RetryLevel();
		Assert.Equal(1f, Time.timeScale);
		UnityHost.Frames(3);
		Assert.Equal("SambaGamePlay", Application.loadedLevelName);
		UnityHost.Seconds(1f);
		Press("PauseBtn");
		Press("Home_btn");
		Assert.Equal(1f, Time.timeScale);
		UnityHost.Frames(3);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void G12_TheWorldMovesAndTheHostPiecesWork()
	{
		Game(2);
		// The config instance is kept so the end of the test can check that it survives the move
		// to Menu without a duplicate.
		GameConfigs2018 kept = GameConfigs2018.mee;
		Begin();
		RoamAnim1 stag = Build.Find("Stag").GetComponent<RoamAnim1>();
		RoamAnim1 bear = Build.Find("Bear").GetComponent<RoamAnim1>();
		bear.TowardsDino = true;
		Vector3 stagStart = stag.transform.position, bearStart = bear.transform.position;
		UnityHost.Seconds(1f);
		Assert.Equal(stagStart, stag.transform.position);
		// With the dino moved to z 100, the stag's distance from it must grow.
		DinoController.myScript.transform.position = new Vector3(0, 0, 100);
		UnityHost.Seconds(1f);
		Assert.True(Vector3.Distance(stag.transform.position, DinoController.myScript.transform.position) > Vector3.Distance(stagStart, DinoController.myScript.transform.position));
		Assert.NotEqual(bearStart, bear.transform.position);
		Assert.Equal("WalkNew", stag.GetComponent<Animation>().clip);

		Transform walker = Build.Find("Person").transform;
		Vector3 walkStart = walker.position;
		UnityHost.Seconds(10f);
		// Ten seconds give about 20 units along z, about 2 per second.
		Assert.InRange(walker.position.z - walkStart.z, 19f, 21f);
		UnityHost.Seconds(22f);
		Assert.True(walker.GetComponent<PeopleRunning>().Is_MoveBack);
		Vector3 fled = stag.transform.position;
		// The dino starts 30 units from the stag on x, and holding UpArrow for 6 s must kill it.
		DinoController.myScript.transform.position = new Vector3(fled.x - 30, 0, fled.z);
		Input.SetKey(KeyCode.UpArrow, true);
		UnityHost.Seconds(6f);
		Input.SetKey(KeyCode.UpArrow, false);
		Assert.True(stag.Is_Died);
		Assert.Equal("DieNew", stag.GetComponent<Animation>().clip);

		CarSpeedControoler car = Object.FindObjectOfType<CarSpeedControoler>();
		car.ChangeSpeed();
		Assert.InRange(car.GetComponent<Animator>().speed, 0.5f, 1.5f);
		DinoSoundController bark = Object.FindObjectOfType<DinoSoundController>();
		bark.barkSound();
		Assert.True(bark.barkSnd.isPlaying);
		LineDraw_Dallelix line = Object.FindObjectOfType<LineDraw_Dallelix>();
		Assert.Equal(3, line.LineObj.numPositions);
		Assert.Equal(new Vector3(20, 0, 10), line.LineObj.GetPosition(1));
		Transform smooth = Build.Find("SmoothCamera").transform;
		Transform lookAt = Build.Find("CamLookAt").transform;
		Assert.Equal(new Vector3(lookAt.position.x, 8, lookAt.position.z), smooth.position);

		// A press at (1180, 120) reads as Jump for one frame only, so it is false on the next
		// frame while the button is still held.
		Input.mousePosition = new Vector3(1180, 120, 0);
		Input.SetMouseButton(0, true);
		UnityHost.Frames(2);
		Assert.True(CrossPlatformInput.GetButtonDown("Jump"));
		Assert.Equal(3000f, DinoController.myScript.GetComponent<Rigidbody>().velocity.y);
		UnityHost.Frame();
		Assert.False(CrossPlatformInput.GetButtonDown("Jump"));
		Input.SetMouseButton(0, false);

		PlayArea.mYScript.HomePage();
		UnityHost.Frames(3);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Same(kept, GameConfigs2018.mee);
		Assert.Single(Object.FindObjectsOfType(typeof(GameConfigs2018)));
	}
}
