/*
 * Scores the dinosaur's collisions with tagged animals and scenery and tracks progress toward the
 * level's hit targets. OnCollisionEnter matches the struck object's tag, adds points and bumps
 * that kind's counter. While the counter is within ForestTaskScript's target, it also raises
 * TargetCountDone and runs TargetCheck. Struck objects are retagged "SecondHit" so each scores
 * once, and those without a Rigidbody are launched by ForceObj, which pushes them along
 * DinoCtrl_F's movement vector. TargetCheck sets the completion flag here and on DinoCollider once
 * every counter meets its target.
 */
using UnityEngine;

public class DinoCollider_F : MonoBehaviour {



	/// <summary>
	/// Assigned in Start, so it is null until this component's Start has run.
	/// </summary>
	public static DinoCollider_F myScript;


	/// <summary>
	/// Per-kind hit counters. They only ever increase here, and TargetCheck compares each with the
	/// same-named target on ForestTaskScript.myScript.
	/// </summary>
	public int Count_Stag;
	public int Count_Zebra;
	public int Count_Tree;
	public int Count_Sheep;

	public int Count_Prasaaurolophs;
	public int Count_Ankylosaurus;
	public int Count_Stegosaurus;
	public int Count_Apatosaurus;
    public int Count_Bear;
	public int Count_Cow;


	/// <summary>
	/// Points per first hit: 5 for Tree, 50 for Stag, 500 for a DinoChild1 without a Rigidbody, and
	/// 100 for every other kind.
	/// </summary>
	public int ScoreInGame;


	public bool Is_LeveComplete;


	public GUIText Text_ScoreInGame;


	public GameObject BloodPart;


	GameObject BloodClone;


	public GameObject Sound_HumanSmash;

	public GameObject Sound_Finish;

	public GameObject Sound_Hits;
	public GameObject Sound_Human;
	public GameObject Sound_Car;


	// Use this for initialization
	void Start () {
		myScript = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	/// <summary>
	/// All ten counters must meet or exceed their targets, so a kind whose target is 0 never holds
	/// completion back. Example: with targets Stag 2 and Zebra 1 and all others 0, two stag hits
	/// and one zebra hit make every comparison hold, and both flags are set.
	/// </summary>
	void TargetCheck()
	{
		print ("This is Target Check");

		if (Count_Stag >= ForestTaskScript.myScript.Count_Stag && Count_Zebra >= ForestTaskScript.myScript.Count_Zebra &&
		     Count_Tree >= ForestTaskScript.myScript.Count_Tree && Count_Sheep >= ForestTaskScript.myScript.Count_Sheep && 
		     Count_Prasaaurolophs >= ForestTaskScript.myScript.Count_Prasaaurolophs && Count_Ankylosaurus >= ForestTaskScript.myScript.Count_Ankylosaurus && 
		    Count_Stegosaurus >= ForestTaskScript.myScript.Count_Stegosaurus && Count_Apatosaurus >= ForestTaskScript.myScript.Count_Apatosaurus && 
		    Count_Bear >= ForestTaskScript.myScript.Count_Bear && Count_Cow >= ForestTaskScript.myScript.Count_Cow)
		{

			print ("Level Complete");
			print ("Count  Hydrant : " + Count_Stag);

			// GameTimerHandler reads the shared flag; PlayArea clears it.
			Is_LeveComplete = DinoCollider.Is_LeveComplete = true;

		}
	}




	/// <summary>
	/// Tag tests are separate ifs, not else-ifs. An object retagged "SecondHit" by a branch
	/// therefore also reaches the SecondHit block at the end of the same call, which acts only when
	/// the object has no Rigidbody of its own.
	/// </summary>
	void OnCollisionEnter(Collision Obj)
	{

		// A tree already carrying a Rigidbody matches nothing here and keeps its Tree tag.
		if(Obj.gameObject.tag == "Tree" )
		{

			if(Obj.gameObject.GetComponent<Rigidbody>() == null)
				
			{


				ScoreInGame += 5;
				
				Count_Tree ++;
				
				// Tree hits reach TargetCheck only through ForceObj, so with the stored game mode
				// at 1 a tree hit never runs the completion check.
				ForceObj(50,Obj.gameObject);
				
				Text_ScoreInGame.text = ScoreInGame.ToString();
				
				// TargetCountDone rises only for hits within the target. With a target of 3, hits
				// 1 to 3 each add one and a fourth adds nothing; a target of 0 never adds.
				if(ForestTaskScript.myScript.Count_Tree > 0 && Count_Tree <= ForestTaskScript.myScript.Count_Tree){
					ForestTaskScript.myScript.TargetCountDone ++;
				}

				Obj.gameObject.tag = "SecondHit";
			}
		}


		if(Obj.gameObject.tag == "Stag")
		{

				ScoreInGame += 50;
				
				Count_Stag ++;
				
				// Pushes along DinoCtrl_F's movement vector, scaled by 50 for Stag and 30 for the
				// other animals. Full forward input makes that vector 10 long, so a stag gets a
				// force of 500.
				Obj.rigidbody.AddForce(new Vector3(DinoCtrl_F.myScript.DinoMovement.x,DinoCtrl_F.myScript.DinoMovement.y,DinoCtrl_F.myScript.DinoMovement.z)*50);
				
				if(ForestTaskScript.myScript.Count_Stag > 0 && Count_Stag <= ForestTaskScript.myScript.Count_Stag){
					ForestTaskScript.myScript.TargetCountDone += 1;


					print("This is");


					// Hits past the target, or on kinds with no target, get the score text at the
					// end of the contact.
					Text_ScoreInGame.text = ScoreInGame.ToString();

					TargetCheck();
				}
				
			

			Obj.gameObject.tag = "SecondHit";
		}



		if(Obj.gameObject.tag == "Zebra")
		{

				ScoreInGame += 100;
				
				Count_Zebra ++;
				
				Obj.rigidbody.AddForce(new Vector3(DinoCtrl_F.myScript.DinoMovement.x,DinoCtrl_F.myScript.DinoMovement.y,DinoCtrl_F.myScript.DinoMovement.z)*30);
				
				if(ForestTaskScript.myScript.Count_Zebra > 0 && Count_Zebra <= ForestTaskScript.myScript.Count_Zebra){
					ForestTaskScript.myScript.TargetCountDone += 1;

					
					print("This is");
					
					
					Text_ScoreInGame.text = ScoreInGame.ToString();
					
					TargetCheck();
				}
				
			

			Obj.gameObject.tag = "SecondHit";
		}
		

		if(Obj.gameObject.tag == "Sheep")
		{

				ScoreInGame += 100;
				
				Count_Sheep ++;
				
				Obj.rigidbody.AddForce(new Vector3(DinoCtrl_F.myScript.DinoMovement.x,DinoCtrl_F.myScript.DinoMovement.y,DinoCtrl_F.myScript.DinoMovement.z)*30);
				
				if(ForestTaskScript.myScript.Count_Sheep > 0 && Count_Sheep <= ForestTaskScript.myScript.Count_Sheep){
					ForestTaskScript.myScript.TargetCountDone += 1;

					
					Text_ScoreInGame.text = ScoreInGame.ToString();
					
					TargetCheck();
				}
				
			
			Obj.gameObject.tag = "SecondHit";
		}




		// DinoChild2, DinoChild5, DinoChild3 and DinoChild1 split on whether the object has a
		// Rigidbody. Without one, the counter and target are updated and ForceObj then launches
		// it; with one, it is pushed directly.
		if(Obj.gameObject.tag == "DinoChild2")
		{
			if(Obj.gameObject.GetComponent<Rigidbody>() == null)
				
			{


				
				ScoreInGame += 100;
				
				Count_Prasaaurolophs ++;

				if(ForestTaskScript.myScript.Count_Prasaaurolophs > 0 && Count_Prasaaurolophs <= ForestTaskScript.myScript.Count_Prasaaurolophs){
					ForestTaskScript.myScript.TargetCountDone += 1;

					
					Text_ScoreInGame.text = ScoreInGame.ToString();
					
				
					TargetCheck();
				}


				// ForceObj also retags the object and, unless the game mode is 1, runs TargetCheck
				// as well.
				ForceObj(50,Obj.gameObject);
				
				
				
				
			}
			else
			{

				
				ScoreInGame += 100;
				
				Count_Prasaaurolophs ++;
				
				Obj.rigidbody.AddForce(new Vector3(DinoCtrl_F.myScript.DinoMovement.x,DinoCtrl_F.myScript.DinoMovement.y,DinoCtrl_F.myScript.DinoMovement.z)*30);
				
				if(ForestTaskScript.myScript.Count_Prasaaurolophs > 0 && Count_Prasaaurolophs <= ForestTaskScript.myScript.Count_Prasaaurolophs){
					ForestTaskScript.myScript.TargetCountDone += 1;

					
					Text_ScoreInGame.text = ScoreInGame.ToString();
				
					TargetCheck();
				}
				
				
				
				
			}

			Obj.gameObject.tag = "SecondHit";
		}
		
		


		
		if(Obj.gameObject.tag == "DinoChild5")
		{
			if(Obj.gameObject.GetComponent<Rigidbody>() == null)
				
			{
				ScoreInGame += 100;
				
				Count_Ankylosaurus ++;
				if(ForestTaskScript.myScript.Count_Ankylosaurus > 0 && Count_Ankylosaurus <= ForestTaskScript.myScript.Count_Ankylosaurus){
					ForestTaskScript.myScript.TargetCountDone += 1;

					
					Text_ScoreInGame.text = ScoreInGame.ToString();
					
					TargetCheck();
				}






				ForceObj(50,Obj.gameObject);
				
				
				
				
			}
			else
			{

				
				
				ScoreInGame += 100;
				
				Count_Ankylosaurus ++;
				
				Obj.rigidbody.AddForce(new Vector3(DinoCtrl_F.myScript.DinoMovement.x,DinoCtrl_F.myScript.DinoMovement.y,DinoCtrl_F.myScript.DinoMovement.z)*30);
				
				if(ForestTaskScript.myScript.Count_Ankylosaurus > 0 && Count_Ankylosaurus <= ForestTaskScript.myScript.Count_Ankylosaurus){
					ForestTaskScript.myScript.TargetCountDone += 1;


					print("This is");
					
					
					Text_ScoreInGame.text = ScoreInGame.ToString();
					
					TargetCheck();
				}
				
				
				Obj.gameObject.tag = "SecondHit";

			
				print("This is");
			}
		}
		
		
		
		if(Obj.gameObject.tag == "DinoChild3")
		{
			if(Obj.gameObject.GetComponent<Rigidbody>() == null)
				
			{
				ScoreInGame += 100;
				
				Count_Stegosaurus ++;
				
				if(ForestTaskScript.myScript.Count_Stegosaurus > 0 && Count_Stegosaurus <= ForestTaskScript.myScript.Count_Stegosaurus){
					ForestTaskScript.myScript.TargetCountDone += 1;

					
					Text_ScoreInGame.text = ScoreInGame.ToString();
					
					TargetCheck();
				}




				ForceObj(50,Obj.gameObject);
				
				
				
				
			}
			else
			{

				
				ScoreInGame += 100;
				
				Count_Stegosaurus ++;
				
				Obj.rigidbody.AddForce(new Vector3(DinoCtrl_F.myScript.DinoMovement.x,DinoCtrl_F.myScript.DinoMovement.y,DinoCtrl_F.myScript.DinoMovement.z)*30);
				
				if(ForestTaskScript.myScript.Count_Stegosaurus > 0 && Count_Stegosaurus <= ForestTaskScript.myScript.Count_Stegosaurus){
					ForestTaskScript.myScript.TargetCountDone += 1;

					print("This is");

					
					Text_ScoreInGame.text = ScoreInGame.ToString();
					
					TargetCheck();
				}
				
				
				Obj.gameObject.tag = "SecondHit";


				print("This is");
			}
		}
		
		
		
		if(Obj.gameObject.tag == "DinoChild1")
		{
			if(Obj.gameObject.GetComponent<Rigidbody>() == null)
				
			{
				ScoreInGame += 500;
				
				Count_Apatosaurus ++;
				if(ForestTaskScript.myScript.Count_Apatosaurus > 0 && Count_Apatosaurus <= ForestTaskScript.myScript.Count_Apatosaurus){
					ForestTaskScript.myScript.TargetCountDone += 1;

					
					Text_ScoreInGame.text = ScoreInGame.ToString();
					
					TargetCheck();
				}




				ForceObj(50,Obj.gameObject);
				
				
				
				
			}
			else
			{

				
				ScoreInGame += 100;
				
				Count_Apatosaurus ++;
				
				Obj.rigidbody.AddForce(new Vector3(DinoCtrl_F.myScript.DinoMovement.x,DinoCtrl_F.myScript.DinoMovement.y,DinoCtrl_F.myScript.DinoMovement.z)*30);
				
				if(ForestTaskScript.myScript.Count_Apatosaurus > 0 && Count_Apatosaurus <= ForestTaskScript.myScript.Count_Apatosaurus){
					ForestTaskScript.myScript.TargetCountDone += 1;

					print("This is");

					Text_ScoreInGame.text = ScoreInGame.ToString();
					
					TargetCheck();
				}
				
				
				Obj.gameObject.tag = "SecondHit";


				print("This is");
			}
		}		



		if(Obj.gameObject.tag == "Bear")
		{
			
				ScoreInGame += 100;
				
				Count_Bear ++;
				
				Obj.rigidbody.AddForce(new Vector3(DinoCtrl_F.myScript.DinoMovement.x,DinoCtrl_F.myScript.DinoMovement.y,DinoCtrl_F.myScript.DinoMovement.z)*30);
				
				if(ForestTaskScript.myScript.Count_Bear > 0 && Count_Bear <= ForestTaskScript.myScript.Count_Bear){
					ForestTaskScript.myScript.TargetCountDone += 1;


					print("This is");


					Text_ScoreInGame.text = ScoreInGame.ToString();
					
					TargetCheck();
				}
				
			
			
			Obj.gameObject.tag = "SecondHit";
		}
		


		
		if(Obj.gameObject.tag == "Cow")
		{
			
				ScoreInGame += 100;
				
				Count_Cow ++;
				
				Obj.rigidbody.AddForce(new Vector3(DinoCtrl_F.myScript.DinoMovement.x,DinoCtrl_F.myScript.DinoMovement.y,DinoCtrl_F.myScript.DinoMovement.z)*30);
				
				if(ForestTaskScript.myScript.Count_Cow > 0 && Count_Cow <= ForestTaskScript.myScript.Count_Cow){
					ForestTaskScript.myScript.TargetCountDone += 1;


					print("This is");


					Text_ScoreInGame.text = ScoreInGame.ToString();
					
					TargetCheck();
				}
				
			
			
			Obj.gameObject.tag = "SecondHit";
		}
		




		
		// Once ForceObj's temporary Rigidbody has been destroyed, a later contact with the object
		// lands here. Collisions between the two colliders are switched off and the object is
		// launched again, with no further score or counting.
		if(Obj.gameObject.tag == "SecondHit")
		{
			if(Obj.gameObject.GetComponent<Rigidbody>() == null)
			{

				Physics.IgnoreCollision(Obj.gameObject.GetComponent<Collider>(),GetComponent<Collider>());


				ForceObj(50,Obj.gameObject);
			}
		}

		Text_ScoreInGame.text = ScoreInGame.ToString();



		
	}






	/// <summary>
	/// Every caller first checks that the object has no Rigidbody, so AddComponent always gives it
	/// a fresh one. The push is DinoMovement times speed, so with no vertical input the push has
	/// zero force. The Rigidbody is destroyed 3 seconds later, after which physics no longer moves
	/// the object.
	/// </summary>
	void ForceObj(float speed,GameObject obj)
	{

		obj.AddComponent<Rigidbody>();

		// A stored game mode of 1 skips the completion check here; any other value, including 0
		// for a missing key, runs it.
		if(PlayerPrefs.GetInt(MyGameprefs.GameMode) == 1){
		}
		else{
			TargetCheck();
		}



		obj.tag = "SecondHit";

		
		obj.GetComponent<Rigidbody>().AddForce(new Vector3(DinoCtrl_F.myScript.DinoMovement.x,DinoCtrl_F.myScript.DinoMovement.y,DinoCtrl_F.myScript.DinoMovement.z)*speed);

		
		Debug.Log("destroy " + obj.GetComponent<Rigidbody>());
		

		Destroy(obj.GetComponent<Rigidbody>(),3);
		
		
	}
}
