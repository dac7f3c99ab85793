/*
 * Steers the player's view and aim. While the joystick's PointerMove flag is set, Update reads the
 * CameraX and CameraY axes, turns MParent about Y, derives a pitch, and applies it to the three
 * cannons of DinoController.myScript.MainDino_player and to this camera, keeping it inside an open
 * band of ±27 degrees. Update_dallelix and UpdateA repeat the cannon logic for touch swipes on an
 * object named Dino and for mouse drags, and they share the yaw and pitch fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class FirstPersonCamera : MonoBehaviour {
    public GameObject MParent;
	public float speedH = 2.0f;
    public float speedV = 2.0f;
    private float yaw;
    private float pitch;
    public bool Swipe;
    public GameObject[] MyCannon;
    public Text Touchcount_txt;
    public GameObject mpointer;
    private int mtCount;
    public GameObject aa;
    // Use this for initialization
    void Start () {
	
	}
    Touch touch;
    bool makeSwipe;
    int FingerNumm;
    int storeFid;
    float VerticalForce;
    float HorizontalForce;
    /// <summary>
    /// Holds the last nonzero pitch from the joystick path. Cannon aim and camera tilt in Update
    /// read this value rather than pitch, so a momentary zero does not reset them.
    /// </summary>
    float PitchStored;
    // Update is called once per frame
    void Update()
    {
        if (CnControls.SimpleJoystick.PointerMove)
        {
            if (PitchStored != 0)
                pitch = PitchStored;
            if (CnControls.CnInputManager.GetAxis("CameraX") == 0)
            {
                yaw = MParent.transform.eulerAngles.y;
            }

            else
            {
                // The axis maps linearly onto yaw around 270: CameraX 0.5 gives 270 + 90 = 360,
                // and -0.5 gives 180.
                yaw = 270 + CnControls.CnInputManager.GetAxis("CameraX") * 180;
            }
            // CameraY 0 gives -5 and 1 gives -25. A value of -0.25 gives exactly 0, which the next
            // check keeps out of PitchStored.
            pitch = -5 + CnControls.CnInputManager.GetAxis("CameraY") * -20;
            if (pitch != 0)
            {
                PitchStored = pitch;
            }
         Touchcount_txt.text = pitch+" "+PitchStored;
            


            // Turns the parent at CameraX * 21 degrees per second, so a full deflection of 1 gives
            // 21 degrees each second at any frame rate.
            MParent.transform.Rotate(0, CnControls.CnInputManager.GetAxis("CameraX") * Time.deltaTime * 21, 0);
            // Inside the open band (-27, 27) the stored pitch aims the cannons on X. Cannon 1 uses
            // Z 0, while cannons 0 and 2 use Z 180.
            if (PitchStored > -27 && PitchStored < 27)
            {
                DinoController.myScript.MainDino_player.MyCannon[0].transform.localEulerAngles = new Vector3(PitchStored, 270, 180);
                DinoController.myScript.MainDino_player.MyCannon[1].transform.localEulerAngles = new Vector3(PitchStored, 270, 0);
                DinoController.myScript.MainDino_player.MyCannon[2].transform.localEulerAngles = new Vector3(PitchStored, 270, 180);
                if (pitch > -2 && pitch < 25)
                {
                    // Tilts the camera only when the raw pitch is in (-2, 25), easing by deltaTime
                    // * 0.25 of the gap, about 0.004 per frame at 60 fps.
                    transform.localRotation = Quaternion.Lerp(transform.localRotation, Quaternion.Euler(PitchStored, 6, 0), Time.deltaTime * 0.25f); // cam up down rotate

                }
            }
            else
            {
                // Outside the band the stored pitch snaps two degrees inside the limit, to -25 or
                // 25. A value of exactly -27 or 27 matches neither test and is left unchanged.
                if (PitchStored < -27f)
                {
                    PitchStored = -25;
                    DinoController.myScript.MainDino_player.MyCannon[0].transform.localEulerAngles = new Vector3(-25, 270, 180);
                    DinoController.myScript.MainDino_player.MyCannon[2].transform.localEulerAngles = new Vector3(-25, 270, 180);
                    DinoController.myScript.MainDino_player.MyCannon[1].transform.localEulerAngles = new Vector3(-25, 270, 0);

                }
                if (PitchStored > 27)
                {
                    PitchStored = 25;
                    DinoController.myScript.MainDino_player.MyCannon[0].transform.localEulerAngles = new Vector3(25, 270, 180);
                    DinoController.myScript.MainDino_player.MyCannon[2].transform.localEulerAngles = new Vector3(25, 270, 180);
                    DinoController.myScript.MainDino_player.MyCannon[1].transform.localEulerAngles = new Vector3(25, 270, 0);

                }
            }
            
        }

    }
    void movePointerUp()
    {
       

    }

    void movePointerDown()
    {
       
    }


    /// <summary>
    /// Touch path: casts a ray from the main camera through each touch. A finger that begins on an
    /// object named Dino starts a swipe, and while it lasts each touch's pixel delta turns
    /// one-for-one into degrees of yaw and pitch.
    /// </summary>
    void Update_dallelix()
        {
      
		int c = Input.touchCount;
        
        if (c > 0)
        {
            for (int i = 0; i < c; i++)
            {
                Touch touch = Input.GetTouch(i);
                Ray ray = Camera.main.ScreenPointToRay(touch.position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {

                    Touchcount_txt.text = c + "," + FingerNumm + ":" + Input.GetAxis("Mouse X");
                    // The !makeSwipe test keeps a second finger landing on Dino from taking over a
                    // swipe already in progress.
                    if (hit.transform.name == "Dino" && touch.phase == TouchPhase.Began &&!makeSwipe)
                    {

                        makeSwipe = true;
                        FingerNumm = touch.fingerId;
                        storeFid = FingerNumm;
                    }
                    // Only the finger that started the swipe can end it. It does so only on a
                    // frame when its ray hits a collider, since this check sits inside the raycast
                    // branch.
                    if (storeFid == touch.fingerId)
                    {
                        if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                        {
                            makeSwipe = false;
                        }
                    }

                    if (hit.transform.name == "Dino" && makeSwipe)
                    {
                    
                        
                        yaw += Input.GetTouch(i).deltaPosition.x;
                        pitch -= Input.GetTouch(i).deltaPosition.y;
                        MParent.transform.eulerAngles = new Vector3(0, yaw, 0);

                        
                        if (pitch > -27 && pitch < 27)
                        {
                            DinoController.myScript.MainDino_player.MyCannon[0].transform.localEulerAngles = new Vector3(pitch, 270, 180);
                            DinoController.myScript.MainDino_player.MyCannon[1].transform.localEulerAngles = new Vector3(pitch, 270, 0);
                            DinoController.myScript.MainDino_player.MyCannon[2].transform.localEulerAngles = new Vector3(pitch, 270, 180);
                            if (pitch > -2 && pitch < 25)
                            {
                                transform.localEulerAngles = new Vector3(pitch, 6, 0);

                            }
                        }
                        else
                        {
                            if (pitch < -27f)
                            {
                                pitch = -25;
                                DinoController.myScript.MainDino_player.MyCannon[0].transform.localEulerAngles = new Vector3(-25, 270, 180);
                                DinoController.myScript.MainDino_player.MyCannon[2].transform.localEulerAngles = new Vector3(-25, 270, 180);
                                DinoController.myScript.MainDino_player.MyCannon[1].transform.localEulerAngles = new Vector3(-25, 270, 0);

                            }
                            if (pitch > 27)
                            {
                                pitch = 25;
                                DinoController.myScript.MainDino_player.MyCannon[0].transform.localEulerAngles = new Vector3(25, 270, 180);
                                DinoController.myScript.MainDino_player.MyCannon[2].transform.localEulerAngles = new Vector3(25, 270, 180);
                                DinoController.myScript.MainDino_player.MyCannon[1].transform.localEulerAngles = new Vector3(25, 270, 0);

                            }
                        }
                    
                    }

                }

            }

        }

    }
    Vector3 _mouseReference;
    Vector3 _mouseOffset;
    public GameObject[] mousehandlerButtons;
    /// <summary>
    /// Sets the degrees turned per pixel of mouse offset: a 100 pixel drag turns 40 degrees.
    /// </summary>
    private float _sensitivity = 0.4f;
    private Vector3 _rotation = Vector3.zero;
    private Vector3 _rotationX = Vector3.zero;
   

    /// <summary>
    /// Mouse path: while Swipe is set, the mouse offset since the previous call yaws MParent and
    /// pitches this camera, and then the cannons follow the camera's tilt.
    /// </summary>
    void UpdateA()
    {
       
        if (Swipe)
        {

            _mouseOffset = Input.mousePosition - _mouseReference;

            // apply rotation
            _rotation.y = _mouseOffset.x * _sensitivity ;
            _rotationX.x = -_mouseOffset.y * _sensitivity ;

            // rotate
            MParent.transform.Rotate(_rotation);
            transform.Rotate(_rotationX);

            // localEulerAngles.x lies in [0, 360), so a tilt of 10 gives a pitch of -5, while a
            // tilt of -10, read as 350, gives 335. No clamp is applied here.
            pitch = transform.localEulerAngles.x - 15f;

            DinoController.myScript.MainDino_player.MyCannon[0].transform.localEulerAngles = new Vector3(pitch, 270, 180);
            DinoController.myScript.MainDino_player.MyCannon[1].transform.localEulerAngles = new Vector3(pitch, 270, 0);
            DinoController.myScript.MainDino_player.MyCannon[2].transform.localEulerAngles = new Vector3(pitch, 270, 180);
            // And finally we add the mouse delta to the previous mouse position
            // This will ensure, the delta will always be based on the previous mouse position
            _mouseReference = Input.mousePosition;
            
        }
    
    }
    public void SwipeEnabler()
    {
        
    }
    public void SwipeDisable()
    {
        
    }
}
