/*
 * A component whose Start, Update and ButtonEventDown methods are empty.
 */
using UnityEngine;

public class ShareButtons : MonoBehaviour {

	void Start () {
	}

	void Update () {
	}

	void ButtonEventDown(Vector3 Pos)
	{
	}
}
