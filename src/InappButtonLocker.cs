using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A store button: the index of its product in GameConfigs2018.inappIds_All and its price label.
/// </summary>
public class InappButtonLocker : MonoBehaviour
{
	public int zeroBasedIndex;
	public Text priceText;
}
