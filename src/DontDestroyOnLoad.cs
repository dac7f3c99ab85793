using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour
{

	// Use this for initialization
	void Awake ()
    {
        // Keeps this object and its children alive across scene loads.
        DontDestroyOnLoad(this.gameObject);
	}
}
