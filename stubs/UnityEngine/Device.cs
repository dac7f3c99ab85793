// Stand-in for the Unity engine (not Unity's code): the device that the host drives. Time,
// logging, input, screen, settings, PlayerPrefs in memory, the application and its scenes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		public static int frameCount { get; private set; }
		public static float timeScale = 1f;

		internal static void Advance(float step)
		{
			frameCount++;
			deltaTime = step * timeScale;
			time += deltaTime;
		}

		internal static void Reset()
		{
			deltaTime = time = 0f;
			frameCount = 0;
			timeScale = 1f;
		}
	}

	public static class Debug
	{
		/// <summary>Every logged line, newest last (the first 20000 kept).</summary>
		public static readonly List<string> Lines = new List<string>();

		static void Write(string kind, object message)
		{
			string line = kind + (message == null ? "Null" : message.ToString());
			if (Lines.Count < 20000)
				Lines.Add(line);
		}

		public static void Log(object message) { Write(string.Empty, message); }
		public static void LogError(object message) { Write("Error: ", message); }
		public static void LogException(Exception e) { Write("Exception: ", e); }
	}

	public enum KeyCode { Space, Escape, UpArrow, DownArrow, LeftArrow, RightArrow }

	public enum TouchPhase { Began, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	/// <summary>Keys, mouse and touches as the host sets them; "down" and "up" hold for the frame
	/// after a change.</summary>
	public static class Input
	{
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), lastKeys = new HashSet<KeyCode>();
		static readonly bool[] mouse = new bool[3], lastMouse = new bool[3];
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly List<Touch> touchList = new List<Touch>();
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled;

		public static void SetKey(KeyCode key, bool held) { if (held) keys.Add(key); else keys.Remove(key); }
		public static void SetMouseButton(int button, bool held) { mouse[button] = held; }
		public static void SetAxis(string name, float value) { axes[name] = value; }

		internal static void EndFrame()
		{
			lastKeys.Clear();
			lastKeys.UnionWith(keys);
			Array.Copy(mouse, lastMouse, 3);
		}

		internal static void Reset()
		{
			keys.Clear();
			lastKeys.Clear();
			Array.Clear(mouse, 0, 3);
			Array.Clear(lastMouse, 0, 3);
			axes.Clear();
			touchList.Clear();
			mousePosition = Vector3.zero;
		}

		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key) && !lastKeys.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return mouse[button] && !lastMouse[button]; }
		public static bool GetMouseButtonUp(int button) { return !mouse[button] && lastMouse[button]; }
		public static bool anyKey { get { return keys.Count > 0 || mouse[0] || mouse[1] || mouse[2]; } }
		/// <summary>
		/// An axis the host never set gives 0 here. Unity throws an ArgumentException for an axis
		/// name that is not set up in its input manager.
		/// </summary>
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0f; }
		public static int touchCount { get { return touchList.Count; } }
		public static Touch GetTouch(int index) { return touchList[index]; }
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed at 1280 by 800 unless the host changes it. Unity reports the real
		/// screen or window size.
		/// </summary>
		public static int width = 1280;
		public static int height = 800;
	}

	public static class SystemInfo
	{
		public static int processorCount = 2;
		public static int graphicsMemorySize = 1024;
	}

	public static class QualitySettings
	{
		static int level = 2;
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
		public static int GetQualityLevel() { return level; }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static string GetString(string key) { return GetString(key, string.Empty); }
		public static string GetString(string key, string defaultValue) { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = string.Empty;
		public static int loadedLevel { get; internal set; } = -1;
		public static bool isQuitting { get; private set; }
		/// <summary>Every URL opened, in order.</summary>
		public static readonly List<string> OpenedUrls = new List<string>();

		internal static void Reset()
		{
			isQuitting = false;
			OpenedUrls.Clear();
			loadedLevelName = string.Empty;
			loadedLevel = -1;
		}

		/// <summary>The load happens at the end of the frame.</summary>
		public static void LoadLevel(string name) { UnityHost.RequestLoad(name); }
		public static void LoadLevel(int index) { UnityHost.RequestLoad(UnityHost.SceneName(index)); }
		public static float GetStreamProgressForLevel(string name) { return UnityHost.HasScene(name) ? 1f : 0f; }
		/// <summary>
		/// Only sets isQuitting, and the game keeps running. In a Unity player, Quit closes the
		/// application.
		/// </summary>
		public static void Quit() { isQuitting = true; }
		/// <summary>
		/// Records the URL and opens nothing. Unity passes the URL to the system.
		/// </summary>
		public static void OpenURL(string url) { OpenedUrls.Add(url); }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public static class Social
	{
		/// <summary>No user is signed in, so every report answers false.</summary>
		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Debug.Log("Social.ReportScore " + score + " to " + board + ": no user signed in");
			if (callback != null)
				callback(false);
		}
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	/// <summary>
	/// An empty marker in this stub. Unity adds the required component when the script is added in
	/// the editor; here nothing is added.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public sealed class RequireComponent : Attribute { public RequireComponent(Type type) { } }
	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}
