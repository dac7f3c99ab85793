using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Floating "+score" labels at a hit, each gone after a moment.
/// </summary>
public class Text_Up : MonoBehaviour
{
	public static Text_Up myScript;
	public GameObject TextPrefab;
	public float LifeTime = 1f;

	void Awake()
	{
		myScript = this;
	}

	public void TextUpClone2(int score, Vector3 position)
	{
		GameObject clone = (GameObject)Instantiate(TextPrefab, position, Quaternion.identity);
		clone.GetComponent<Text>().text = "+" + score;
		clone.SetActive(true);
		Destroy(clone, LifeTime);
	}
}
