// Stand-in for the Unity engine (not Unity's code): WWW downloads, the Android Java bridge (it
// records each call and answers default values) and the namespaces UI, AI, SceneManagement.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	/// <summary>Reads file:// and http(s) URLs at once; a PNG's size from its header.</summary>
	public class WWW : IDisposable
	{
		public string error { get; private set; }
		public byte[] bytes { get; private set; }

		public WWW(string url)
		{
			try
			{
				if (url.StartsWith("file://"))
					bytes = File.ReadAllBytes(url.Substring(7));
				else
					using (System.Net.Http.HttpClient client = new System.Net.Http.HttpClient { Timeout = TimeSpan.FromSeconds(10) })
						bytes = client.GetByteArrayAsync(url).GetAwaiter().GetResult();
			}
			catch (Exception e)
			{
				error = e.Message;
				bytes = new byte[0];
			}
		}

		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }

		public Texture2D texture
		{
			get
			{
				if (bytes.Length >= 24 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G')
					return new Texture2D(BigEndian(16), BigEndian(20));
				return new Texture2D(8, 8);
			}
		}

		int BigEndian(int at) { return bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3]; }

		public void Dispose() { }
	}

	/// <summary>Nothing runs on the Java side here: calls are recorded and answer defaults.</summary>
	public class AndroidJavaObject : IDisposable
	{
		/// <summary>Every call made through the bridge: "Class.method(arg, ...)", oldest first.</summary>
		public static readonly List<string> Calls = new List<string>();
		/// <summary>The argument arrays of those calls, in the same order.</summary>
		public static readonly List<object[]> CallArguments = new List<object[]>();

		public string className { get; private set; }

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			Record("new", args);
		}

		AndroidJavaObject(string className, bool answered) { this.className = className; }

		protected void Record(string method, object[] args)
		{
			args = args ?? new object[0];
			Calls.Add(className + "." + method + "(" + string.Join(", ", Array.ConvertAll(args, a => a == null ? "null" : a.ToString())) + ")");
			CallArguments.Add(args);
		}

		protected static T Answer<T>(string className)
		{
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject(className, true);
			return default(T);
		}

		public void Call(string methodName, params object[] args) { Record(methodName, args); }

		public T Call<T>(string methodName, params object[] args)
		{
			Record(methodName, args);
			return Answer<T>(className + "." + methodName);
		}

		public void CallStatic(string methodName, params object[] args) { Record(methodName, args); }

		public T CallStatic<T>(string methodName, params object[] args)
		{
			Record(methodName, args);
			return Answer<T>(className + "." + methodName);
		}

		public T GetStatic<T>(string fieldName)
		{
			Record(fieldName, null);
			return Answer<T>(className + "." + fieldName);
		}

		public void Dispose() { }

		public override string ToString() { return className; }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	public static class AndroidJNI
	{
		public static int AttachCurrentThread() { AndroidJavaObject.Calls.Add("AndroidJNI.AttachCurrentThread()"); return 0; }
		public static int DetachCurrentThread() { AndroidJavaObject.Calls.Add("AndroidJNI.DetachCurrentThread()"); return 0; }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = string.Empty;
		public int fontSize = 14;
	}

	public class Image : Graphic
	{
		public Sprite sprite;
		public float fillAmount = 1f;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}

namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
	/// <summary>Present for the scripts' using directives; they load scenes through Application.</summary>
	public static class SceneManager { }
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	/// <summary>Ad service stand-in: initialised when asked, ready once initialised; Show answers
	/// its callback with the result that the viewer gives (set by the host; Finished by default).</summary>
	public static class Advertisement
	{
		public static bool isSupported { get { return true; } }
		public static bool isInitialized { get; private set; }
		public static ShowResult ViewerResult = ShowResult.Finished;
		/// <summary>Every placement shown, in order.</summary>
		public static readonly List<string> Shown = new List<string>();

		public static void Initialize(string gameId, bool testMode) { isInitialized = true; }

		public static bool IsReady(string placementId) { return isInitialized; }

		public static void Show(string placementId, ShowOptions options)
		{
			Shown.Add(placementId);
			if (options != null && options.resultCallback != null)
				options.resultCallback(ViewerResult);
		}

		/// <summary>For the host: back to a new, uninitialised service.</summary>
		public static void Reset()
		{
			isInitialized = false;
			ViewerResult = ShowResult.Finished;
			Shown.Clear();
		}
	}
}
