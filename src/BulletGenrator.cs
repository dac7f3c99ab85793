using UnityEngine;

public class BulletGenrator : MonoBehaviour {

	public ParticleSystem FireeEffect;
	public  static int mb_ulletCount=0;
	void Start () {
		this.transform.LookAt(Dino_Obj.mee.TargetPoint.transform);
	}
	
	public void shootBullet(Transform pointObj){

		FireeEffect.Play();
		
		// The static index is shared by all generators and wraps at 48, so the pool needs at least
		// 48 children.
		if (mb_ulletCount>=48) {
			mb_ulletCount=0;
		}

		GameObject b_alltBullets=BulletType.mee.AllBullets.transform.GetChild(mb_ulletCount).gameObject;
		b_alltBullets.transform.position=this.transform.position;
		b_alltBullets.transform.LookAt(pointObj);
		b_alltBullets.GetComponent<MyBullet>().canMove=true;
		b_alltBullets.SetActive(true);
		mb_ulletCount++;
	}

}
