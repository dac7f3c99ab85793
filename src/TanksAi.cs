using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A tank ("militarytanker") or statue ("wallstatue") that bullets and blasts wear down. At zero
/// health it is wrecked once and counted for the mission the way DinoCollider counts its targets.
/// </summary>
public class TanksAi : MonoBehaviour
{
	public float Health = 100f;
	public bool Is_Wrecked = false;

	public void RecieveDamage(float damage)
	{
		if (Is_Wrecked)
			return;
		Health -= damage;
		if (Health > 0)
			return;
		Is_Wrecked = true;
		DinoCollider dino = DinoCollider.myScript;
		CityTaskScript task = CityTaskScript.myScript;
		if (gameObject.tag == "militarytanker")
		{
			DinoCollider.Count_Tanker++;
			if (task.Count_Tanker > 0 && DinoCollider.Count_Tanker <= task.Count_Tanker)
			{
				task.TargetCountDone++;
				dino.CheckDataObj(task.TickObj_Tanker, task.TickObj_Tanker.transform.GetChild(1).GetComponent<Text>(), DinoCollider.Count_Tanker, task.Count_Tanker, dino.TankersData);
			}
		}
		else
		{
			DinoCollider.Count_Statue++;
			if (task.Count_Statue > 0 && DinoCollider.Count_Statue <= task.Count_Statue)
			{
				task.TargetCountDone++;
				dino.CheckDataObj(task.TickObj_Statue, task.TickObj_Statue.transform.GetChild(1).GetComponent<Text>(), DinoCollider.Count_Statue, task.Count_Statue, dino.StatueData);
			}
		}
		PlayArea.mYScript.Sound_Blast1.Play();
		gameObject.SetActive(false);
		// Arcade (GameMode 1) keeps no targets, as DinoCollider.ForceObj skips the check there.
		if (PlayerPrefs.GetInt(MyGameprefs.GameMode) != 1)
		{
			dino.TargetCheck();
		}
	}
}
