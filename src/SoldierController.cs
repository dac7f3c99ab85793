using UnityEngine;

/// <summary>
/// A soldier's health. At zero it dies once and is gone; DinoCollider does the mission count.
/// </summary>
public class SoldierController : MonoBehaviour
{
	public float Health = 100f;
	public bool Is_Dead = false;

	public void RecieveDamage(float damage)
	{
		if (Is_Dead)
			return;
		Health -= damage;
		if (Health <= 0)
		{
			Is_Dead = true;
			gameObject.SetActive(false);
		}
	}
}
