using UnityEngine;

public class Dino_Obj : MonoBehaviour {

	public GameObject[] CamPos;
	public GameObject[] MyCannon;
	public BulletGenrator[] ShootPoint;
	public GameObject TargetPoint;
	public static Dino_Obj mee;

	public float DinoMainHealth=100;
	public float MakeDamage = 10;
	[HideInInspector]
	public float DinoHealth=100;
	// Use this for initialization
	void Start () {
		// Health always starts full; DinoHealth is hidden from the inspector and reset here.
		DinoHealth = DinoMainHealth;
		mee = this;
	}
	
	// Update is called once per frame
	void Update () {
	}

}
