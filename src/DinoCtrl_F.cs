/*
 * Moves dinosaur 0 of MyDino with CrossPlatformInput axes and arrow keys, scaling the heading by
 * the vertical axis so that speed follows stick deflection. Update picks walk, run, backward and
 * turn actions by axis thresholds, then stores the heading in DinoMovement, which DinoCollider_F
 * reads to push struck objects.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class DinoCtrl_F : MonoBehaviour
{



	public static DinoCtrl_F myScript;

	private Vector3 MoveDir;
	private float MoveSpeed;
	private float RotateSpeed;


	public GameObject[] MyDino;
	public Vector3 DinoMovement;

	private bool       Is_Jump;

	
	public int DinoCount;


	public GameObject Sound_FootStep;



	void Awake(){
		myScript = this;
	
	

		// The index is fixed at 0, so only MyDino[0] is activated and animated.
		DinoCount = 0;


		MyDino[DinoCount].gameObject.SetActive(true);
	}



	void Start()
	{
		MoveSpeed = 10f;
		Is_Jump   = false;
		Input.multiTouchEnabled = true;





	}



	void FootStep()
	{
	}




	void Update()
	{


		// A stick value of 0.5 gives a 5-unit heading, walked at 0.75 x 5 = 3.75 units per second;
		// at 1.0 it runs at 1.25 x 10 = 12.5. Negative input reverses the heading.
		MoveDir   = (CrossPlatformInput.GetAxis ("Vertical")) * transform.TransformDirection(Vector3.right) * MoveSpeed;
	

		if (Input.GetKey(KeyCode.UpArrow) ||  CrossPlatformInput.GetAxis ("Vertical") > 0.1f &&  CrossPlatformInput.GetAxis ("Vertical") < 0.9f)
		{
			WalkForward();
		}

		if (Input.GetKey(KeyCode.UpArrow) ||  CrossPlatformInput.GetAxis ("Vertical") > 0.9f)
		{
			RunForward();
		}

		if (Input.GetKey (KeyCode.DownArrow) ||  CrossPlatformInput.GetAxis ("Vertical") < -0.1f)
			WalkBackward ();

		if (Input.GetKey (KeyCode.LeftArrow) ||  CrossPlatformInput.GetAxis ("Horizontal") < -0.2f)
			MoveLeft();


		if (Input.GetKey (KeyCode.RightArrow) ||  CrossPlatformInput.GetAxis ("Horizontal") > 0.2f)
			MoveRight();
				



		if(Input.GetKeyDown(KeyCode.Space))
		{
			JumpUp();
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
		transform.Translate(0.75f * MoveDir * Time.deltaTime, Space.World);
		MyDino[DinoCount].gameObject.GetComponent<Animation>()["WalkNew"].speed = 1;

		if(!Is_Jump)
		{
			MyDino[DinoCount].gameObject.GetComponent<Animation>().CrossFade("WalkNew");

		}
		
	}
	
	void RunForward()
	{
		transform.Translate(1.25f * MoveDir * Time.deltaTime, Space.World);
	
		if(!Is_Jump && DinoCount != 3)
		{
			MyDino[DinoCount].gameObject.GetComponent<Animation>().CrossFade("RunNew");

		}
		
		else
		{

		}
	}
	
	void WalkBackward()
	{
		// The heading is already reversed by the negative axis, so this positive factor moves
		// backward: -0.5 input gives 0.5 x -5 = -2.5 units per second along the heading.
		transform.Translate(0.5f * MoveDir * Time.deltaTime, Space.World);
		MyDino[DinoCount].gameObject.GetComponent<Animation>().CrossFade("WalkNew");
		// Setting the walk clip's speed to -1 plays it in reverse; WalkForward sets it back to 1.
		MyDino[DinoCount].gameObject.GetComponent<Animation>()["WalkNew"].speed = -1;
	}
	
	void MoveLeft()
	{
		// Turning is a fixed 40 degrees per second, negative for left, however far the stick is
		// pushed.
		RotateSpeed = 40f;
		
		transform.Rotate(new Vector3(0, -RotateSpeed * Time.deltaTime, 0));
	
	}
	
	void MoveRight()
	{
		RotateSpeed = 40f;
		
		transform.Rotate(new Vector3(0, RotateSpeed * Time.deltaTime, 0));


	}
	
	
	void JumpUp()
	{
		// The caller sets Is_Jump after this call, so further jumps are refused until JumpFalse
		// clears it 1 second later.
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

		if (obj.gameObject.tag == "Wall") {
			if(!obj.gameObject.GetComponent<Rigidbody>()){
				obj.gameObject.AddComponent<Rigidbody>();
			}
		}
	}


	public void DieAnimation(){
		MyDino [DinoCount].gameObject.GetComponent<Animation>().CrossFade("RunNew");
	}


}
