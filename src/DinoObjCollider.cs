/*
 * Passes each physical collision's object to the inherited DinoCollider check.
 */
using UnityEngine;

public class DinoObjCollider : DinoCollider
{
	void Start ()
	{
	
	}
	void OnCollisionEnter(Collision Obj){
		CollionChecker(Obj.gameObject);
	}

}
