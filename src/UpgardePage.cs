/*
 * Runs a dinosaur shop screen. On enable it shows the saved coins, slides and scales its UI groups
 * in with iTween at staggered delays, counts the opening, refreshes the current dino, and may call
 * BUY(1) or show the unlock popup. NextDino and PrevDino move DinoCount, then call CheckDinoStart
 * to update the name, price and buttons. checkBuy spends coins or calls BUY(1).
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgardePage : MonoBehaviour
{
	public GameObject[] movefrom_obj;
	public GameObject[] fromLeft_obj;
	public GameObject[] scalefrom_obj;
	public GameObject[] fromRight_obj;
	public GameObject[] fromDown_obj;
	public Text DinoPrice_txt, DinoName_txt;
	public int[] Dino_prices;
	public string[] DinoNames;
	public Text CoinsTxt;
	public static int CountM;
	public GameObject UnlockPop_obj;
	int DinoCount = 0;
	public static UpgardePage mee = null;

	public Button[] ClickButtons;
	/// <summary>
	/// Distance each MoveFrom tween starts away from the object's resting position.
	/// </summary>
	float val = 500f;
	void OnEnable ()
	{
		CoinsTxt.text = "" + PlayerPrefs.GetInt (MyGameprefs.Coinns);

		mee = this;
		print ("__OnEnable");
		// The delay grows by 0.1 s per slot, null slots included, so the first three groups form
		// one sequence: two movefrom items start at 0.8 and 0.9, then the first left item starts
		// at 1.0.
		float gap = 0.8f;
		foreach (GameObject item in movefrom_obj) {
			if (item != null)
			{
				iTween.MoveFrom (item, iTween.Hash ("y", item.transform.position.y + val, "time", 0.5f, "delay", gap));
			}
			gap = gap + 0.1f;
		}
		foreach (GameObject item in fromLeft_obj) {
			if (item != null)
			{
				iTween.MoveFrom (item, iTween.Hash ("x", item.transform.position.x - val, "time", 0.5f, "delay", gap));
			}



			gap = gap + 0.1f;
		}
		foreach (GameObject item in scalefrom_obj) {
			iTween.ScaleFrom (item, iTween.Hash ("Scale", Vector3.zero, "time", 0.5f, "delay", gap));
			gap = gap + 0.1f;
		}
		// The bottom group restarts its own stagger at 1 s.
		gap = 1f;

		foreach (GameObject item in fromDown_obj) {
			if (item != null)
			{
				iTween.MoveFrom (item, iTween.Hash ("y", item.transform.position.y - val, "time", 0.5f, "delay", gap));
			}
			gap = gap + 0.1f;
		}

		gap = 0.6f;
		// The right group starts at 0.6 s, steps 0.2 s and uses a fixed 1000-unit offset instead
		// of val.
		foreach (GameObject item in fromRight_obj) {
			if (item != null)
			{
				iTween.MoveFrom (item, iTween.Hash ("x", item.transform.position.x + 1000f, "time", 0.5f, "delay", gap));
			}
			gap = gap + 0.2f;
		}

		CountM = CountM + 1;
		CheckDinoStart ();

		myinappID = GameConfigs2018.mee.inappIds_All [1];
		myinapp2ID = GameConfigs2018.mee.inappIds_All [3];

		// When both the "onetime" and "given" keys exist for the first ID, the method returns
		// before any purchase call or popup.
		if (PlayerPrefs.HasKey (myinappID+"onetime") && PlayerPrefs.HasKey (myinappID+"given")) {
			return;
		}
		if (PlayerPrefs.HasKey (myinapp2ID+"onetime") && PlayerPrefs.HasKey (myinapp2ID+"given")) {
			
		} else {
			// Saved level value 3 or 6 calls BUY(1). Otherwise every third opening (CountM 3, 6,
			// 9) shows the popup.
			if (PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1) == 3 || PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1) == 6) {
				Zenritro_IABManager.mee.BUY (1);
			}
			else
			if (CountM % 3 == 0) {
				UnlockPop_obj.SetActive (true);
			}
		}
		
	

		
	}

	public void Closepop(){
		UnlockPop_obj.SetActive (false);
	}

	/// <summary>
	/// ClickButtons[0] is disabled at index 0 and ClickButtons[1] at index 9.
	/// </summary>
	public void CheckDinoStart ()
	{
		MenuScript.myScript.DinoSelection (DinoCount);
		DinoPrice_txt.text = "" + Dino_prices [DinoCount];
		DinoName_txt.text = "" + DinoNames [DinoCount];
		if (DinoCount == 0) {
			ClickButtons [0].interactable = false;
		} else {
			ClickButtons [0].interactable = true;
		}
		if (DinoCount == 9) {
			ClickButtons [1].interactable = false;
		} else {
			ClickButtons [1].interactable = true;
		}
		Debug.Log (MyGameprefs.UnLckDino2 + " :: " + "dino" + DinoCount);

		// Only the exact string "false" shows buttons 2 and 4. Any other value, or a missing key,
		// shows button 3.
		if (PlayerPrefs.GetString ("dino" + DinoCount) == "false") {
			ClickButtons [2].gameObject.SetActive (true);
			ClickButtons [3].gameObject.SetActive (false);
			ClickButtons [4].gameObject.SetActive (true);
		} else {
			ClickButtons [2].gameObject.SetActive (false);
			ClickButtons [3].gameObject.SetActive (true);
			ClickButtons [4].gameObject.SetActive (false);
		}
	}

	string myinappID=string.Empty;
	string myinapp2ID=string.Empty;
	public void checkBuy ()
	{
		// Equal counts as affordable: price 500 with 500 coins leaves 0.
		if (Dino_prices [DinoCount] <= PlayerPrefs.GetInt (MyGameprefs.Coinns)) {
		
			PlayerPrefs.SetString ("dino" + DinoCount, "true");
			ClickButtons [2].gameObject.SetActive (false);
			ClickButtons [3].gameObject.SetActive (true);
			ClickButtons [4].gameObject.SetActive (false);
			int coinsGet = PlayerPrefs.GetInt (MyGameprefs.Coinns);
			coinsGet -= Dino_prices [DinoCount];
			PlayerPrefs.SetInt (MyGameprefs.Coinns, coinsGet);

			// Writes the new balance into each scene object named "coinns".
			GameObject[] gObjects = UnityEngine.Object.FindObjectsOfType(typeof(GameObject)) as GameObject[];
			foreach (GameObject go in gObjects)
			{
				if (go.name == "coinns") {
					go.GetComponent<Text> ().text = "" + coinsGet;
				}
				
			}
		} else {
			Zenritro_IABManager.mee.BUY (1);
		}

	}



	public void NextDino ()
	{
		DinoCount++;
		CheckDinoStart ();
	}

	public void PrevDino ()
	{
		DinoCount--;
		CheckDinoStart ();
	}

	public void charSelect ()
	{
		PlayerPrefs.SetInt (MyGameprefs.SelectedDino, DinoCount);
	}


	void Update ()
	{
	}
}
