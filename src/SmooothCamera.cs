/*
 * Each LateUpdate, after objects have moved in Update, places the camera at the target's x and z.
 * When no target is assigned, it looks up a GameObject named CamLookAt, retrying every frame until
 * one exists. It does nothing while none is found.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow CSharp")]
public class SmooothCamera : MonoBehaviour {
	
	public Transform PlayerPos;
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float Myheight=2;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	
	void  Start (){
		
		
	}
	
	void LateUpdate () {
		
		if (!target && GameObject.Find("CamLookAt")) { 
			
			target = GameObject.Find("CamLookAt").transform; 
		}
		
		if (!target)   
			return; 
		
		
		var wantedRotationAngle = target.eulerAngles.y;
		var wantedHeight = target.position.y + height;
		
		var currentRotationAngle = transform.eulerAngles.y;
		var currentHeight =  transform.position.y;
		
		
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		
		var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		transform.position = target.position;
		
		// Height comes from Myheight alone, so the target's own y never reaches the camera.
		transform.position = new Vector3(transform.position.x ,Myheight, transform.position.z);
	}
}
