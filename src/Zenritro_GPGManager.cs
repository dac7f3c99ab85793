/*
 * Reports a score to the leaderboard_coins board through Unity's Social API and only logs whether
 * the report succeeded.
 */
using UnityEngine;

/// <summary>
/// Google Play Games leaderboard reports.
/// </summary>
public class Zenritro_GPGManager : MonoBehaviour
{
	static string leaderBoardID = "leaderboard_coins";

	public static void submitScoreToLeaderBoard(int score)
	{
		Social.ReportScore(score, leaderBoardID, (bool success) => {
			Debug.Log("Leaderboard report " + score + " success=" + success);
		});
	}
}
