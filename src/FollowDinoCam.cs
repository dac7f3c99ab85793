using UnityEngine;

/// <summary>
/// Holds a Target reference. Start and Update do nothing.
/// </summary>
public class FollowDinoCam : MonoBehaviour {
    public GameObject Target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
