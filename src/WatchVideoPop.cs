using UnityEngine;

/// <summary>
/// The popup shown after a rewarded video paid its coins. Hidden until then.
/// </summary>
public class WatchVideoPop : MonoBehaviour
{
	public static WatchVideoPop Instance;

	void Awake()
	{
		Instance = this;
		gameObject.SetActive(false);
	}

	public void CloseMe()
	{
		gameObject.SetActive(false);
	}
}
