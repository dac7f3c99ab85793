/*
 * Applies a barrel's damage to whatever enters its trigger and turns it into a short-lived blast.
 * MakeBlast detaches and shows the blast effect, enlarges the trigger and retags the object, then
 * deactivates it after 0.2 s. ShotDino lowers the player dino's health instead, and forces mission
 * failure at zero.
 */
using UnityEngine;

public class BarrelBlast : MonoBehaviour
{
	[Header ("Barrel Blast")]
	public MeshRenderer myobj;
	
	public GameObject DestroyBlasterArrow;
	public GameObject BlastEffect;
	public int DamagePercent=50;
	
	void Start()
	{
		
	}
	
	void Update()
	{
		
	}
	
	
	void OnTriggerEnter(Collider other){
		
		if(other.gameObject.tag=="militarytanker" || other.gameObject.tag=="wallstatue"){
			// Tanks, wall statues and soldiers take double DamagePercent, which is 100 at the
			// default of 50.
			other.GetComponent<TanksAi>().RecieveDamage(DamagePercent*2);
		}
		else if(other.tag=="Soldier"){
			other.GetComponent<SoldierController>().RecieveDamage(DamagePercent*2);
		}
		else if(other.tag=="breath")
			return;
		
		else if(other.tag!="Untagged"){
			// Any other tagged collider goes to DinoCollider, with this barrel as the hitter.
			DinoCollider.myScript.FromBulletHit(other.gameObject,this.gameObject);
		}
	}

	
	
	
	public virtual void MakeBlast(){
		if(this.gameObject.tag!="SecondHit"){
			BlastEffect.transform.parent=null;
			BlastEffect.SetActive(true);
			DestroyBlasterArrow.SetActive(false);
			GetComponent<BoxCollider>().isTrigger=true;
			GetComponent<BoxCollider>().size=new Vector3( GetComponent<BoxCollider>().size.x+3,GetComponent<BoxCollider>().size.y+3,GetComponent<BoxCollider>().size.z+3);
			// With the SecondHit tag set, later calls skip the enlargement but still schedule
			// deactivation.
			this.gameObject.tag="SecondHit";
			if(myobj!=null){
				myobj.enabled=false;
			}
		}
		Invoke("diablecoll",0.2f);
	}
	void diablecoll(){
		this.gameObject.SetActive(false);
	}

	public void ShotDino()
	{	
		if (!PlayArea.IsIn_missionComplete) {
		// Deals half DamagePercent, 25 at the default; the health bar fill is health over maximum,
		// so 75/100 gives 0.75.
		DinoController.myScript.MainDino_player.DinoHealth -= DamagePercent * 0.5f;
		DinoController.myScript.HealthObj_ui.fillAmount = (DinoController.myScript.MainDino_player.DinoHealth / DinoController.myScript.MainDino_player.DinoMainHealth);
			
			if (DinoController.myScript.HealthObj_ui.fillAmount <= 0) {
				PlayArea.mYScript.Invoke ("makeFailForce", 0.3f);
			}

		}
	}
}
