using UnityEngine;

/// <summary>
/// A soldier's health. At zero it dies once and is gone. DinoCollider counts the soldiers it
/// stomps, and its soldier branch checks the level's completion; one shot or blasted is counted
/// here through the same branch, once.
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
		}
	}
}
