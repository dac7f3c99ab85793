using UnityEngine;

/// <summary>
/// The camera button: moves the game camera to the next of the player dino's camera spots.
/// </summary>
public class CamScript : MonoBehaviour
{
	int CamCount = 0;

	public void BtnClick()
	{
		GameObject[] camPos = DinoController.myScript.MainDino_player.CamPos;
		CamCount = (CamCount + 1) % camPos.Length;
		transform.position = camPos[CamCount].transform.position;
		transform.rotation = camPos[CamCount].transform.rotation;
	}
}
