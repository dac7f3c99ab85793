/*
 * Plays the assigned bark audio source when barkSound is called.
 */
using UnityEngine;

public class DinoSoundController : MonoBehaviour {

	public AudioSource barkSnd;
	public void barkSound () {
		barkSnd.Play ();
	}
	
	void Start () {
	
	}
	
	void Update () {
	
	}
}
