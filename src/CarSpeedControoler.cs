using UnityEngine;

public class CarSpeedControoler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	public void ChangeSpeed () {
		// Random playback rate from half to 1.5 times normal speed.
		GetComponent<Animator>().speed=Random.Range(0.5f,1.5f);
	}
}
