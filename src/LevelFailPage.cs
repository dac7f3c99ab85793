/*
 * Plays a staggered entrance animation for the level-fail panel each time it is enabled, and
 * handles its two buttons. Each group of objects is animated with iTween.MoveFrom or ScaleFrom, so
 * the objects start offset or at zero scale and settle at their placed positions. Both the
 * "Retrylevel" and "Home" buttons play the button sound, set MenuScript.ComingForLevels, and load
 * the "Loading" scene with "Menu" as its target.
 */
using UnityEngine;

public class LevelFailPage : MonoBehaviour {

	public GameObject[] movefrom_obj;
	public GameObject[] fromLeft_obj;
	public GameObject[] scalefrom_obj;
	public GameObject[] fromRight_obj;
	public GameObject[] fromDown_obj;

	/// <summary>
	/// Offset in world units that each MoveFrom starts from, except the right-hand group, which
	/// uses a fixed 1000.
	/// </summary>
	float val = 500f;

	void OnEnable(){
		print ("__OnEnable");
		// The upward and scale groups share one counter, so with two upward objects the delays are
		// 0.1 and 0.2 and the first scaled object starts at 0.3.
		float delay = 0.1f;
		foreach (GameObject G1 in movefrom_obj) {
			if (G1 != null)
				iTween.MoveFrom (G1, iTween.Hash ("y", G1.transform.position.y + val, "time", 0.5f, "delay", delay));
			// The delay advances even for a null slot, which leaves a gap in the timing sequence.
			delay += 0.1f;
		}
		foreach (GameObject G1 in scalefrom_obj) {
			iTween.ScaleFrom (G1, iTween.Hash ("Scale", Vector3.zero, "time", 0.5f, "delay", delay));
			delay += 0.1f;
		}

		delay = 0.8f;		
		foreach (GameObject G1 in fromLeft_obj) {
			if (G1 != null)
				iTween.MoveFrom (G1, iTween.Hash ("x", G1.transform.position.x - val, "time", 0.5f, "delay", delay));
			delay += 0.1f;
		}

		delay = 1f;
		foreach (GameObject G1 in fromDown_obj) {
			if (G1 != null)
				iTween.MoveFrom (G1, iTween.Hash ("y", G1.transform.position.y - val, "time", 0.5f, "delay", delay));
			delay += 0.1f;
		}

		delay = 1;
		foreach (GameObject G1 in fromRight_obj) {
			if (G1 != null)
				iTween.MoveFrom (G1, iTween.Hash ("x", G1.transform.position.x + 1000f, "time", 0.5f, "delay", delay));
			delay += 0.2f;
		}
	}

	void Update () {}

	public void ButtonClicks(GameObject _obj){
		// The button is matched by its exact GameObject name, so renaming it in the scene stops
		// this branch from running.
		if (_obj.name == "Retrylevel") {
			PlayArea.mYScript.Sound_Button.Play ();
			MenuScript.ComingForLevels = true;
			Loading_RS.levelName = "Menu";
			Application.LoadLevel ("Loading");
		}
		if (_obj.name == "Home") {
			MenuScript.ComingForLevels = true;
			PlayArea.mYScript.Sound_Button.Play ();
			Loading_RS.levelName = "Menu";
			Application.LoadLevel ("Loading");
		}
	}

}
