/*
 * Fires pooled bullets: each shot plays the muzzle effect and reuses the next child of a shared
 * pool, aimed at the target point.
 */
using UnityEngine;

public class BulletGenrator : MonoBehaviour {

	public ParticleSystem FireeEffect;
	public  static int bulletCount=0;
	void Start () {
		this.transform.LookAt(Dino_Obj.mee.TargetPoint.transform);
	}
	
	public void shootBullet(Transform pointObj){

		FireeEffect.Play();
		
		// The static counter is shared by every generator and wraps at 48, so the pool needs 48
		// children.
		if (bulletCount>=48) {
			bulletCount=0;
		}

		GameObject bullet=BulletType.mee.AllBullets.transform.GetChild(bulletCount).gameObject;
		bullet.transform.position=this.transform.position;
		bullet.transform.LookAt(pointObj);
		bullet.GetComponent<MyBullet>().canMove=true;
		bullet.SetActive(true);
		bulletCount++;
	}

}
