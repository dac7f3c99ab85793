/*
 * Mutes and unmutes all audio by setting AudioListener.volume to 0 or 1. The state lives in the
 * static Sound flag, so it carries across scenes. BtnClick serves a UI button and updates the
 * label, while the GUITexture path toggles only when a press and its release both land on
 * Sound_Btn.
 */
using UnityEngine;

public class Sound_RS : MonoBehaviour {

	public GUITexture Sound_Btn;
	public Texture Sound_Off_Texture;
	public Texture Sound_On_Texture;
	
	/// <summary>
	/// Static, so the on/off state persists across scenes; sound starts on.
	/// </summary>
	public static bool Sound = true;
	
	private bool Is_SoundBtn=false;

	public UnityEngine.UI.Text mytxt;


	// Use this for initialization
	void Start () {

	    // Only the off state needs applying; when sound is on, the label and volume keep their
	    // scene values.
	    if(Sound) {
		}
		else {
			mytxt.text = "Sound off";
			AudioListener.volume=0;
		}
	}
	
	void UpdateB () {
	    	
			if(Input.GetMouseButtonDown(0))
			{
				MovementControl (Input.mousePosition);
			}
					
			if(Input.GetMouseButtonUp(0))	
			{
				MovementControl2(Input.mousePosition);
			}	
		
	    
	}
	
	
	
	public void BtnClick()
	{
		if(Sound) {
			Sound = false;  
			mytxt.text = "Sound off";		
			AudioListener.volume=0;}
		else {
			Sound = true; 
			mytxt.text = "Sound on";
			AudioListener.volume=1;}
			
			
		
	}
	
	
	
	
	
	
	void MovementControl(Vector2 position)
		{
			// Sound button .....
			if(Sound_Btn.GetScreenRect().Contains(position))
			{
				Is_SoundBtn=true;
			} 
		
			
		}
		
		void MovementControl2(Vector2 position)
		{
			// Sound button .....
			if(Sound_Btn.GetScreenRect().Contains(position) && Is_SoundBtn)
			{
				if(Sound)
				{
					Sound = false;
					GetComponent<GUITexture>().texture = Sound_Off_Texture;
					AudioListener.volume=0;
				}
			    else
				{
					Sound = true;
					GetComponent<GUITexture>().texture = Sound_On_Texture;
					AudioListener.volume=1;
				}
			}
		
		    Is_SoundBtn=false;
		}
						


}
