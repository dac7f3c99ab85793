/*
 * Moves a character along its local forward axis at 2 units per second for 30 seconds. It then
 * flips its yaw and backs up for 10 seconds, repeating through chained Invoke calls.
 */
using UnityEngine;

public class PeopleRunning : MonoBehaviour {




public bool Is_MoveFront;

public bool Is_MoveBack;

	// Use this for initialization
	void Start () {
	
		
		
		Invoke("ONForward",0);
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Is_MoveFront)
		{
			ForawardMove();
		}
		else
		if(Is_MoveBack)
		{
			BackwardMove();
		}
		
	}
	void ForawardMove()
	{
		transform.Translate(Vector3.forward*Time.deltaTime*2);
	}
	void BackwardMove()
	{
		transform.Translate(Vector3.back*Time.deltaTime*2);
	}
	void ONForward()
	{
	Is_MoveFront=true;
	Is_MoveBack=false;
		
		Invoke("ONBack",30);
	}
	
	
	void ONBack()
	{
		// Negates yaw, so a heading of 30 degrees becomes 330.
		transform.localEulerAngles=new Vector3(transform.localEulerAngles.x,transform.localEulerAngles.y*-1,transform.localEulerAngles.z);
		Is_MoveFront=false;
		Is_MoveBack=true;
		
		Invoke("ONForward",10);
	}
}
