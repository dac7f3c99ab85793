/*
 * Plays forest levels end to end against the stubbed engine. Forest enters Forest_Final through
 * the Loading scene with the saved level and unlock count set, then presses the mission page's
 * continue button. Hit then walks the dino onto animals of one tag, one frame each, and the tests
 * read the task counts, timer text, score text, saved unlock count, animation clip and jump
 * velocity.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Host;

public class ForestTests
{
	static DinoCtrl_F Dino { get { return DinoCtrl_F.myScript; } }

	/// <summary>Through Loading into the forest at this level, its briefing continued.</summary>
	static void Forest(int level, int unlocked)
	{
		Fresh();
		PlayerPrefs.SetInt(MyGameprefs.Current2Level, level);
		PlayerPrefs.SetInt(MyGameprefs.UnLckLevels2, unlocked);
		Loading_RS.levelName = "Forest_Final";
		Application.LoadLevel("Loading");
		// Three frames are given for Loading to hand over to Forest_Final, which the next line
		// checks; two more run in the forest before its continue button is pressed.
		UnityHost.Frames(3);
		Assert.Equal("Forest_Final", Application.loadedLevelName);
		UnityHost.Frames(2);
		LevelMissionpage.mee.ButtonClicks(Build.Find("MissionContinue"));
	}

	/// <summary>
	/// Takes at most count GameObjects with the tag, in FindObjectsOfType order, and for each
	/// places the dino 2 units left of and 1 below the animal and runs one frame, so that frame's
	/// contact pass can register the touch; a tag with fewer objects gives fewer hits.
	/// </summary>
	static void Hit(string tag, int count)
	{
		foreach (GameObject animal in Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().Where(g => g.tag == tag).Take(count).ToArray())
		{
			Dino.transform.position = animal.transform.position - new Vector3(2, 1, 0);
			UnityHost.Frame();
		}
	}

	[Fact]
	public void F1_AForestLevelIsPlayedToCompletion()
	{
		Forest(2, 2);
		Assert.Equal(2, ForestTaskScript.myScript.CurrentLevel);
		Assert.Equal(new[] { 3, 3, 6 }, new[] { ForestTaskScript.myScript.Count_Stag, ForestTaskScript.myScript.Count_Zebra, ForestTaskScript.myScript.TargetCount });
		Assert.Equal(200f, GameTimerHandler.myScript.mf_LevelCompleteTimer);
		UnityHost.Seconds(1);
		// 200 seconds less the one second just run leaves 199, which is 3 minutes 19, shown as 03
		// : 19.
		Assert.Equal("03 : 19", GameTimerHandler.myScript.TimerTxt.text);
		Hit("Stag", 3);
		Hit("Zebra", 2);
		Assert.False(DinoCollider.Is_LeveComplete);
		Hit("Zebra", 1);
		Assert.Equal(6, ForestTaskScript.myScript.TargetCountDone);
		Assert.Equal("450", DinoCollider_F.myScript.Text_ScoreInGame.text);
		Assert.True(DinoCollider.Is_LeveComplete);
		UnityHost.Seconds(2.2f);
		Assert.True(PlayArea.mYScript.LevelCompletePage.activeSelf);
		Assert.Equal("IdleNew", Dino.MyDino[0].GetComponent<Animation>().clip);
		// The saved unlock count goes from the 2 set by Forest(2, 2) to 3; the replay test below
		// expects level 1 with 3 unlocked to leave it at 3.
		Assert.Equal(3, PlayerPrefs.GetInt(MyGameprefs.UnLckLevels2));
	}

	[Fact]
	public void F1_AForestLevelFailsWhenItsTimeRunsOut()
	{
		Forest(1, 1);
		UnityHost.Seconds(101);
		Assert.True(PlayArea.mYScript.PopUpLevelFail.transform.parent.gameObject.activeSelf);
		Assert.Equal("Time Up!", PlayArea.mYScript.Failmsg_txt.text);
	}

	[Fact]
	public void ApatosaurusHitsCountTowardForestLevelsEightToTen()
	{
		Forest(8, 8);
		Hit("DinoChild5", 5);
		Hit("DinoChild3", 5);
		Hit("DinoChild1", 2);
		Assert.Equal(2, DinoCollider_F.myScript.Count_Apatosaurus);
		Assert.Equal(12, ForestTaskScript.myScript.TargetCountDone);
		Assert.True(DinoCollider.Is_LeveComplete);
	}

	[Fact]
	public void ReplayingAnEarlierForestLevelKeepsTheProgress()
	{
		Forest(1, 3);
		Hit("Stag", 3);
		UnityHost.Seconds(2.2f);
		Assert.True(PlayArea.mYScript.LevelCompletePage.activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt(MyGameprefs.UnLckLevels2));
	}

	[Fact]
	public void WalkingForwardAfterBackingUpAndTurningPlaysTheWalkClipForwardAlongTheFacingAndTheJumpButtonJumps()
	{
		Forest(1, 1);
		AnimationState walk = Dino.MyDino[0].GetComponent<Animation>()["WalkNew"];
		Input.SetKey(KeyCode.DownArrow, true);
		UnityHost.Frame();
		Input.SetKey(KeyCode.DownArrow, false);
		Assert.Equal(-1f, walk.speed);
		Input.SetKey(KeyCode.RightArrow, true);
		UnityHost.Seconds(1);
		Input.SetKey(KeyCode.RightArrow, false);
		Vector3 start = Dino.transform.position;
		Input.SetAxis("Vertical", 0.5f);
		UnityHost.Frame();
		Input.SetAxis("Vertical", 0);
		Assert.Equal(1f, walk.speed);
		Assert.True(((Dino.transform.position - start).normalized - Dino.transform.right).magnitude < 0.01f);

		Input.mousePosition = new Vector3(1180, 120, 0);
		Input.SetMouseButton(0, true);
		UnityHost.Frames(2);
		Input.SetMouseButton(0, false);
		Assert.Equal(3000f, Dino.GetComponent<Rigidbody>().velocity.y);
	}
}
