/*
 * Drag-scrolls a vertical list with inertia while Is_UpgradePage is true. A press on TouchTexture,
 * made while the popup camera is inactive, starts a drag, and each frame's vertical mouse movement
 * becomes Offset. Offset moves DragableObj by Offset times SpeedScroll and moves the scroll bar
 * ScrollerObj the other way. After release, Offset decays, and both objects ease back whenever
 * DragableObj passes Minlimit or Maxlimit.
 */
using UnityEngine;
using UnityEngine.UI;

public class Upgrade_Scroll : MonoBehaviour {
	
	public static Upgrade_Scroll myScript = null;
	
	
	public GameObject DragableObj;
	public GameObject ScrollerObj;
	public int SpeedScroll;
	public float Maxlimit; // This max means lowest  position .
	public float Minlimit; //  max limit .its highest 
	
	
	public GUITexture TouchTexture;
	private bool Is_OnTexture = false;
	
	
	
	
	public Camera Camera_DR;
	public Camera Camera_Popup;
	
	
	private float Diff_Y  =0.0f;
	private float Init_Y  =0.0f;
	private float Offset  =0.0f;
	
	
	private bool MouseClickDown=false;
	
	
	bool isMoving = false;
	
	
	
	public bool Is_UpgradePage =false;
	
	
	
	void Start () {
		myScript = this;


			}
	
	
	
	void Update () {
		
		if(Is_UpgradePage)
	{
		if(Input.GetMouseButtonDown(0))
		{
			
			
			// The mouse is shifted by Camera_DR's viewport origin in pixels so it matches the rect
			// taken relative to that camera.
			if(TouchTexture.GetComponent<GUITexture>().GetScreenRect(Camera_DR).Contains(Input.mousePosition - Camera_DR.ViewportToScreenPoint(Vector3.zero)) && !Camera_Popup.gameObject.activeInHierarchy)
			{
				Is_OnTexture = true;	
			}
			
			// Init_Y is taken on every press, but movement follows only when the press began on
			// the texture.
			Init_Y = Input.mousePosition.y;	
			MouseClickDown = true;	
		}
		
		
		
		if(Input.GetMouseButtonUp(0))									 
		{
			MouseClickDown = false;	
			Is_OnTexture = false;	
		}
		
		
		
		
		if(MouseClickDown && Is_OnTexture)
		{
			
			Diff_Y = Input.mousePosition.y - Init_Y;
			Init_Y = Input.mousePosition.y;	
			// E.g. a 50-pixel upward move in one frame gives Offset 0.05, which with SpeedScroll
			// 10 raises the list 0.5 units.
			Offset = Diff_Y*0.001f;  // So if we put it at 0.01 it would be 10 times faster.
			
			if(Diff_Y < 0.1f && Diff_Y >-0.1f)
			{
				isMoving = false;
			}
			else{
				isMoving= true;	
			}
							
		}
		else
		{
			// The more the value is near to “1” the more smooth it is,
			// So if it was 0.9 it would be a lot more smoother.
			Offset = Offset*0.9f;
		}
				
	
		
		
	
		
		// Applied every frame, so after release the 0.9 decay takes 0.05 to 0.045 and then 0.0405,
		// and the list glides to a stop.
		DragableObj.transform.position = new Vector3(DragableObj.transform.position.x,(Offset*SpeedScroll) + DragableObj.transform.position.y,DragableObj.transform.position.z);
		
		// The bar moves at minus a quarter of Offset, e.g. 0.05 lowers it 0.0125, but only while
		// its local y is at least 0.12 and its world y at most 0.5.
		if(ScrollerObj.transform.localPosition.y >= 0.12f)
		{
			if(ScrollerObj.transform.position.y <= 0.5f)
			{
				ScrollerObj.transform.position = new Vector3(ScrollerObj.transform.position.x,(Offset*(-0.25f)) + ScrollerObj.transform.position.y,ScrollerObj.transform.position.z);				
			}
		}
		
		
		// At 60 fps a factor of 12 times deltaTime closes about a fifth of the gap each frame; at
		// this upper bound the bar heads to 0.125.
		if(DragableObj.transform.position.y >= Maxlimit)
		{
			DragableObj.transform.position = Vector3.Lerp(DragableObj.transform.position, new Vector3(DragableObj.transform.position.x,Maxlimit,DragableObj.transform.position.z),12.0f * Time.deltaTime);
			ScrollerObj.transform.position = Vector3.Lerp(ScrollerObj.transform.position, new Vector3(ScrollerObj.transform.position.x,0.125f,ScrollerObj.transform.position.z),10.0f * Time.deltaTime);
			
			
		}
		// At the lower bound the bar heads to 0.495 instead.
		if(DragableObj.transform.position.y <= Minlimit)
		{
			DragableObj.transform.position = Vector3.Lerp(DragableObj.transform.position, new Vector3(DragableObj.transform.position.x,Minlimit,DragableObj.transform.position.z),12.0f * Time.deltaTime);
			ScrollerObj.transform.position = Vector3.Lerp(ScrollerObj.transform.position, new Vector3(ScrollerObj.transform.position.x,0.495f,ScrollerObj.transform.position.z),10.0f * Time.deltaTime);
			
		}
		
		}
	}					

}
