using UnityEngine;

/// <summary>
/// A soldier's health. At zero it dies once, is gone and the level's completion is checked.
/// DinoCollider counts the soldiers it stomps; one shot or blasted is counted here through the
/// same soldier branch, once.
/// </summary>
public class SoldierController : MonoBehaviour
{
	public float Health = 100f;
	public bool Is_Dead = false;
	public bool Is_Counted = false;

	public void RecieveDamage(float damage)
	{
		if (Is_Dead)
			return;
		Health -= damage;
		if (Health <= 0)
		{
			Is_Dead = true;
			gameObject.SetActive(false);
			if (!Is_Counted)
			{
				DinoCollider.myScript.FromBulletHit(gameObject, gameObject);
			}
			// Arcade (GameMode 1) keeps no targets, as DinoCollider.ForceObj skips the check there.
			if (PlayerPrefs.GetInt(MyGameprefs.GameMode) != 1)
			{
				DinoCollider.myScript.TargetCheck();
			}
		}
	}
}
