using UnityEngine;

/// <summary>
/// A pooled bullet: flies along its forward axis while canMove is set.
/// </summary>
public class MyBullet : MonoBehaviour
{
	public bool canMove;
	public float Speed = 60f;

	void Update()
	{
		if (canMove)
		{
			transform.Translate(Vector3.forward * Speed * Time.deltaTime);
		}
	}
}
