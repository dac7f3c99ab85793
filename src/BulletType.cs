using UnityEngine;
using System.Collections;

public class BulletType : MonoBehaviour {

	public GameObject[] Bullet1;
	public GameObject[] Bullet2;
	public GameObject FireEffect;

	public GameObject ShootPoint;

	public GameObject AllBullets,AllBullets_Ai;
	public static BulletType mee;

	public AudioSource Sound_Bullet;


	// Use this for initialization
	void Start () {
		mee=this;
	}
	public void ShootFromDino()
	{
		// One bullet per shoot point, all aimed at the player dino's TargetPoint.
		foreach (BulletGenrator generator in DinoController.myScript.MainDino_player.ShootPoint) {
				generator.shootBullet(DinoController.myScript.MainDino_player.gameObject.GetComponent<Dino_Obj>().TargetPoint.transform);
		}
		Sound_Bullet.Play ();
	}
	bool CanShoot;
	public void StartShooting()
	{
		CanShoot = true;
		StartCoroutine ("Shootwithloop");
		CnControls.SimpleJoystick.Isdraging = true;

		}
	public void StopShooting()
	{
		CanShoot = false;
		StopCoroutine ("Shootwithloop");
		CnControls.SimpleJoystick.Isdraging = false;
	}
	
	/// <summary>
	/// Fires one volley at once, then one per second, until StopShooting stops it.
	/// </summary>
	IEnumerator Shootwithloop(){
		while (CanShoot) {
			ShootFromDino ();
			yield return new WaitForSeconds (1f);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
