// The host's part: plain helpers that build scene content in code (Unity scenes are not
// written as files), the kept manager object and the Loading scene.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Build
{
	/// <summary>Registers every scene the game loads by name.</summary>
	public static void RegisterScenes()
	{
		UnityHost.RegisterScene("Menu", MenuScene.Build);
		UnityHost.RegisterScene("Loading", Loading);
		UnityHost.RegisterScene("SambaGamePlay", GameScene.Build);
		UnityHost.RegisterScene("Forest_Final", ForestScene.Build);
	}

	/// <summary>A fresh start: empty world, prefs and device, the scenes registered.</summary>
	public static void Boot()
	{
		UnityHost.Reset();
		UnityEngine.Advertisements.Advertisement.Reset();
		AndroidJavaObject.Calls.Clear();
		AndroidJavaObject.CallArguments.Clear();
		Facebook.Unity.FB.Calls.Clear();
		Random.InitState(1);
		RegisterScenes();
	}

	public static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.SetParent(parent.transform);
		go.SetActive(active);
		return go;
	}

	public static GameObject At(GameObject go, float x, float y, float z)
	{
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	public static Text Txt(string name, GameObject parent, string text = "")
	{
		Text t = Obj(name, parent).AddComponent<Text>();
		t.text = text;
		return t;
	}

	public static Button Btn(string name, GameObject parent)
	{
		return Obj(name, parent).AddComponent<Button>();
	}

	public static Image Img(string name, GameObject parent, bool active = true)
	{
		return Obj(name, parent, active).AddComponent<Image>();
	}

	public static AudioSource Sound(string name, GameObject parent)
	{
		return Obj(name, parent).AddComponent<AudioSource>();
	}

	/// <summary>Blank placeholder art.</summary>
	public static Sprite Blank()
	{
		return Sprite.Create(new Texture2D(4, 4), new Rect(0, 0, 4, 4), Vector2.zero);
	}

	public static GUITexture GuiTex(string name, GameObject parent, int width, int height)
	{
		GUITexture t = Obj(name, parent).AddComponent<GUITexture>();
		t.texture = new Texture2D(width, height);
		t.pixelInset = new Rect(0, 0, width, height);
		return t;
	}

	public static BoxCollider Box(GameObject go, float size, bool trigger = false)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = Vector3.one * size;
		box.isTrigger = trigger;
		return box;
	}

	/// <summary>Sets a field the inspector would set, private [SerializeField] ones too.</summary>
	public static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
	}

	/// <summary>Gives a page's five tween lists that the builder left unset an empty array.</summary>
	public static void NoTweens(object page)
	{
		foreach (string list in new[] { "movefrom_obj", "fromLeft_obj", "scalefrom_obj", "fromRight_obj", "fromDown_obj" })
			if (page.GetType().GetField(list).GetValue(page) == null)
				Set(page, list, new GameObject[0]);
	}

	/// <summary>The active object with this name, as a click on it would find it.</summary>
	public static GameObject Find(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null)
			throw new System.InvalidOperationException("no active object named " + name);
		return go;
	}

	/// <summary>The object kept across scenes with the ads, purchase and config scripts, made once.</summary>
	public static void Manager()
	{
		if (GameConfigs2018.mee != null)
			return;
		GameObject manager = Obj("GameManager2018");
		manager.AddComponent<GameConfigs2018>();
		manager.AddComponent<CallBAcksVideoInapps>();
		manager.AddComponent<Zenritro_IABManager>();
		manager.AddComponent<Zenritro_UnityAdsManager>();
		manager.AddComponent<DontDestroyOnLoad>();
	}

	static void Loading()
	{
		Obj("Loading").AddComponent<Loading_RS>();
		Manager();
	}
}
