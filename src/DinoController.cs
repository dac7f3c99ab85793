/*
 * Drives the player's chosen dinosaur through a level built at startup. Awake reads the selected
 * dinosaur index and level number from PlayerPrefs, activates that dinosaur, instantiates the
 * matching level prefab under MyDinoPlaces and moves the dinosaur's parent onto it. Start relies
 * on that selection to snap the camera to the dinosaur's first camera point. Each Update, unless
 * the level has failed, reads CnInputManager axes and arrow keys to walk, run, back up, turn and
 * jump, then copies the heading into DinoMovement.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class DinoController : MonoBehaviour
{



	public static DinoController myScript;

	private Vector3 MoveDir;
	private float MoveSpeed;
	private float RotateSpeed;


	public Animator       TempDino;

	public GameObject[] MyDino;
	public Vector3 DinoMovement;

	private bool       Is_Jump;

	
	public int DinoCount;


	public GameObject Sound_FootStep;



	public Text MyHelpText;
	public GameObject MyCameraa;



	void Awake(){
		myScript = this;

		Forward_speed = CnControls.CnInputManager.GetAxis("Vertical");
		DinoCount = PlayerPrefs.GetInt (MyGameprefs.SelectedDino);

		MainDino_player = MyDino [DinoCount].GetComponent<Dino_Obj>();
		Dinohealthpercnet = MainDino_player.DinoHealth;
		MyDino[DinoCount].gameObject.SetActive(true);

		// Stored level numbers start at 1, so level 1 uses LevelsObj[0].
		GameObject levelObj = (GameObject)Instantiate (LevelsObj [PlayerPrefs.GetInt (MyGameprefs.Current1Level)-1]);

		levelObj.transform.parent = MyDinoPlaces.transform;


		levelObj.SetActive (true);

		MyDino [DinoCount].transform.parent.transform.position = levelObj.transform.position;

		MyDino [DinoCount].transform.parent.transform.rotation = levelObj.transform.rotation;
	}

	void Start()
	{
		MoveSpeed = 10f;
		Is_Jump   = false;
		Input.multiTouchEnabled = true;

		MyCameraa.transform.position = MyDino [DinoCount].GetComponent<Dino_Obj>().CamPos[0].transform.position;
		MyCameraa.transform.rotation = MyDino [DinoCount].GetComponent<Dino_Obj>().CamPos[0].transform.rotation;

	}



	void FootStep()
	{
		Sound_FootStep.GetComponent<AudioSource>().Play();
	}




	void Update()
	{

		if (GameTimerHandler.myScript.Is_LevelFail)
			return;


		// The heading is the local right axis times 10 whatever the input; the walk and run
		// methods apply the scaling.
		MoveDir   = transform.TransformDirection(Vector3.right) * MoveSpeed;

		VerticalForce = CnControls.CnInputManager.GetAxis ("Vertical");
		HorizontalForce = CnControls.CnInputManager.GetAxis ("Horizontal");


		// Because && binds tighter than ||, the up arrow alone enters both this walk branch and
		// the run branch below in the same frame. On the stick, 0.5 walks at 0.9 x 10 = 9 units
		// per second, while 0.8 skips walking and runs at 0.8 x 1.5 x 10 = 12.
		if (Input.GetKey(KeyCode.UpArrow) ||  CnControls.CnInputManager.GetAxis ("Vertical") > 0.1f &&  CnControls.CnInputManager.GetAxis ("Vertical") < 0.7f)
		{
			Forward_speed = CnControls.CnInputManager.GetAxis ("Vertical");
			WalkForward();
			// IsForward keeps its value between frames: only this branch sets it and only the
			// backward branch clears it. It selects which turning rules apply below.
			IsForward = true;
			if(!Sound_FootStep.GetComponent<AudioSource>().isPlaying){
				Invoke("FootStep",0.1f);
			}
		}

		if (Input.GetKey(KeyCode.UpArrow) ||  CnControls.CnInputManager.GetAxis ("Vertical") > 0.7f)
		{
			Forward_speed = CnControls.CnInputManager.GetAxis ("Vertical");
			RunForward();
		}

		if (Input.GetKey (KeyCode.DownArrow) ||  CnControls.CnInputManager.GetAxis ("Vertical") < -0.1f) {
			IsForward = false;
			WalkBackward ();
		}

		// Going forward, the stick past 0.3 either way turns, and past 0.35 it also runs. MoveLeft
		// and MoveRight both rotate by the signed axis times 60, so -0.5 turns -30 degrees per
		// second.
		if(IsForward){
			if (Input.GetKey (KeyCode.LeftArrow) ||  CnControls.CnInputManager.GetAxis ("Horizontal") < -0.3f) {
				if (CnControls.CnInputManager.GetAxis ("Horizontal") < -0.35f) {
					RunForward ();
				}
				MoveLeft (70);
			}
		}

		if(IsForward){
			if (Input.GetKey (KeyCode.RightArrow) ||  CnControls.CnInputManager.GetAxis ("Horizontal") > 0.3f) {
				if (CnControls.CnInputManager.GetAxis ("Horizontal") > 0.35f) {
					RunForward ();
				}
				MoveRight (70);
			}
		}


		// Going backward, both directions call MoveRightN. With IsForward false it also rotates by
		// the signed axis times 60, and the threshold drops to 0.1.
		if(!IsForward){
			if (Input.GetKey (KeyCode.LeftArrow) ||  CnControls.CnInputManager.GetAxis ("Horizontal") < -0.1f) {
				MoveRightN (70);
			}
		}

	
		if(!IsForward){
			if (Input.GetKey (KeyCode.RightArrow) ||  CnControls.CnInputManager.GetAxis ("Horizontal") > 0.1f) {
				MoveRightN (70);
			}
		}



	
		if(Input.GetKeyDown(KeyCode.Space))
		{
			JumpUp();
			// The flag is set after JumpUp because JumpUp returns at once when the flag is already
			// set; it then blocks new jumps until JumpFalse runs 1 second later.
			Is_Jump = true;
		}


		if(!Input.anyKey)
		{
			MyDino[DinoCount].gameObject.GetComponent<Animation>().CrossFade("IdleNew",0.5f);
		}


		if (Input.GetMouseButtonDown(0))
		{
			ButtonEvent_Down(Input.mousePosition);
		}


		if (CrossPlatformInput.GetButtonDown("Jump"))
		{
			JumpUp();
			Is_Jump = true;
		}
		


		DinoMovement = MoveDir;



	}

	public void MakeIdle(){
		MyDino[DinoCount].gameObject.GetComponent<Animation>().CrossFade("IdleNew",0.5f);
	}


	public void JumpFromButton(){
		JumpUp();
		Is_Jump = true;
	}


	void ButtonEvent_Down(Vector2 Pos)
	{
	}



	void ButtonEvent_Up()
	{
	}



	//------------------------------- Dinosaurus Transforms ----------------------------


	void WalkForward()
	{
		transform.Translate(0.9f * MoveDir * Time.deltaTime, Space.World);

		if(!Is_Jump)
		{
			MyDino[DinoCount].gameObject.GetComponent<Animation>().CrossFade("WalkNew");

		}
		
	}
	
	void RunForward()
	{
		transform.Translate(Forward_speed*1.5f * MoveDir * Time.deltaTime, Space.World);
	
		if(!Is_Jump && DinoCount != 3)
		{
			MyDino[DinoCount].gameObject.GetComponent<Animation>().CrossFade("RunNew");

		}
		
		else
		{

		}
	}


	bool 	IsForward = false;
	float 	Forward_speed = 0.0f;
	float 	VerticalForce = 0.0f;
	float 	HorizontalForce = 0.0f;


	void WalkBackward()
	{
		// The negative factor moves the dinosaur opposite its heading at 0.5 x 10 = 5 units per
		// second.
		transform.Translate(-0.5f * MoveDir * Time.deltaTime, Space.World);
		MyDino[DinoCount].gameObject.GetComponent<Animation>().CrossFade("WalkNew");

	}
	
	void MoveLeft(int _rot=70)
	{
		RotateSpeed = HorizontalForce * 60f;

		if(!IsForward)
		{
			transform.Rotate(new Vector3(0, -RotateSpeed * Time.deltaTime, 0));
		}
		else
		{
			transform.Rotate(new Vector3(0, RotateSpeed * Time.deltaTime, 0));

		}

		MyHelpText.text = CnControls.CnInputManager.GetAxis ("Vertical").ToString() + "  :: " + CnControls.CnInputManager.GetAxis("Horizontal").ToString() + " ::: " + RotateSpeed.ToString();

	
	}
	
	void MoveRight(int _rot=70)
	{
	

		RotateSpeed = HorizontalForce * 60f;
		if(!IsForward)
		{
			transform.Rotate(new Vector3(0, -RotateSpeed * Time.deltaTime, 0));
		}
		else
		{
			transform.Rotate(new Vector3(0, RotateSpeed * Time.deltaTime, 0));
			
		}

		MyHelpText.text = CnControls.CnInputManager.GetAxis ("Vertical").ToString() + "  :: " + CnControls.CnInputManager.GetAxis("Horizontal").ToString() + " ::: " + RotateSpeed.ToString();


	}

	void MoveRightN(int _rot=70)
	{


		RotateSpeed = HorizontalForce * 60f;
		if(!IsForward)
		{
			transform.Rotate(new Vector3(0, RotateSpeed * Time.deltaTime, 0));
		}
		else
		{
			transform.Rotate(new Vector3(0, -RotateSpeed * Time.deltaTime, 0));
			
		}
		
		MyHelpText.text = CnControls.CnInputManager.GetAxis ("Vertical").ToString() + "  :: " + CnControls.CnInputManager.GetAxis("Horizontal").ToString() + " ::: " + RotateSpeed.ToString();
		
		
	}



	//-----------------------------
	
	void JumpUp()
	{
		if(Is_Jump)
			return;

		gameObject.GetComponent<Rigidbody>().AddForce(Vector3.up * 3000, ForceMode.Impulse);
		Invoke("JumpFalse",1.0f);
	}

	void JumpFalse()
	{
		Is_Jump = false;
	}



	void OnCollisionEnter(Collision obj)
	{

		// A wall gets a Rigidbody on its first contact and is simulated from then on; the check
		// keeps a second one from being added.
		if (obj.gameObject.tag == "Wall") {
			if(!obj.gameObject.GetComponent<Rigidbody>()){
				obj.gameObject.AddComponent<Rigidbody>();
			}
		}
	}


	public void DieAnimation(){
		MyDino [DinoCount].gameObject.GetComponent<Animation>().CrossFade("RunNew");
	}





	public Dino_Obj MainDino_player;
	
	public float Dinohealthpercnet;
	
	public Image HealthObj_ui;
	
	public LineRenderer LineObjM;


	public GameObject MyDinoPlaces;
	
	
	public GameObject[] LevelsObj;
}
