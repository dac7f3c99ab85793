// Stand-in for the Unity engine (not Unity's code): the host's side. Scene registration, the
// frame call (Start, Update, Invokes, coroutines, LateUpdate, OnGUI, contacts, destroys, scene
// load) and message sending by reflection, as Unity sends them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class UnityHost
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<string> sceneOrder = new List<string>();
		static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<CoroutineState> coroutines = new List<CoroutineState>();
		static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();
		static readonly HashSet<long> contacts = new HashSet<long>();
		internal static readonly HashSet<long> ignoredPairs = new HashSet<long>();
		static int suspended;
		static string pendingScene;

		/// <summary>Exceptions thrown inside messages: logged and kept, as Unity logs and goes on.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		/// <summary>The frame step in seconds (before timeScale).</summary>
		public static float FrameStep = 0.02f;

		public static void RegisterScene(string name, Action build)
		{
			if (!scenes.ContainsKey(name))
				sceneOrder.Add(name);
			scenes[name] = build;
		}

		internal static bool HasScene(string name) { return scenes.ContainsKey(name); }

		internal static string SceneName(int index) { return sceneOrder[index]; }

		internal static int SceneIndex(string name) { return sceneOrder.IndexOf(name); }

		internal static void RequestLoad(string name) { pendingScene = name; }

		/// <summary>Loads a registered scene now: clears every object not kept, builds, activates.</summary>
		public static void LoadScene(string name)
		{
			pendingScene = null;
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parent == null && !go.kept)
					DestroyNow(go);
			destroys.Clear();
			contacts.Clear();
			ignoredPairs.Clear();
			Application.loadedLevelName = name;
			Application.loadedLevel = SceneIndex(name);
			int first = objects.Count;
			using (Suspend())
				scenes[name]();
			foreach (GameObject go in objects.GetRange(first, objects.Count - first).ToArray())
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						Activate(c);
		}

		/// <summary>Clears the whole world and the device state, for a fresh start.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parent == null && go.activeInHierarchy)
					DeactivateTree(go);
			foreach (GameObject go in objects.ToArray())
			{
				go.destroyed = true;
				foreach (Component c in go.components)
					c.destroyed = true;
			}
			objects.Clear();
			behaviours.Clear();
			destroys.Clear();
			invokes.Clear();
			coroutines.Clear();
			contacts.Clear();
			ignoredPairs.Clear();
			Errors.Clear();
			pendingScene = null;
			Time.Reset();
			Input.Reset();
			PlayerPrefs.DeleteAll();
			Application.Reset();
			AudioListener.volume = 1f;
		}

		internal sealed class SuspendScope : IDisposable
		{
			public void Dispose() { suspended--; }
		}

		/// <summary>While suspended, new and activated objects get no messages (scene building).</summary>
		internal static IDisposable Suspend()
		{
			suspended++;
			return new SuspendScope();
		}

		internal static void Register(Component c)
		{
			if (c is MonoBehaviour mb)
				behaviours.Add(mb);
		}

		internal static bool Live(Component c)
		{
			return !c.destroyed && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled);
		}

		internal static void Activate(Component c)
		{
			if (suspended > 0 || c.destroyed)
				return;
			if (!c.awoken)
			{
				c.awoken = true;
				Send(c, "Awake");
			}
			if (c is Behaviour b && b.enabled && !c.enabledSent && !c.destroyed && c.gameObject.activeInHierarchy)
			{
				c.enabledSent = true;
				Send(c, "OnEnable");
			}
		}

		internal static void SendDisable(Component c)
		{
			if (!c.enabledSent)
				return;
			c.enabledSent = false;
			Send(c, "OnDisable");
		}

		internal static void ActivateTree(GameObject go)
		{
			if (suspended > 0)
				return;
			foreach (Component c in go.components.ToArray())
				if (go.activeInHierarchy)
					Activate(c);
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeInHierarchy)
					ActivateTree(child.gameObject);
		}

		internal static void DeactivateTree(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				SendDisable(c);
				coroutines.RemoveAll(s => s.owner == c);
			}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf)
					DeactivateTree(child.gameObject);
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		/// <summary>
		/// No OnDestroy message is sent here for a destroyed object or component, unlike Unity,
		/// which calls OnDestroy on the scripts it destroys.
		/// </summary>
		static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
				return;
			if (obj is GameObject go)
			{
				if (go.activeInHierarchy)
					DeactivateTree(go);
				go.transform.SetParentRaw(null);
				DestroyTree(go);
			}
			else if (obj is Component c)
			{
				SendDisable(c);
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				coroutines.RemoveAll(s => s.owner == c);
			}
			else
				obj.destroyed = true;
		}

		static void DestroyTree(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray())
				DestroyTree(child.gameObject);
			go.destroyed = true;
			foreach (Component c in go.components)
				c.destroyed = true;
			coroutines.RemoveAll(s => s.owner.gameObject == go);
			objects.Remove(go);
			behaviours.RemoveAll(b => b.gameObject == go);
		}

		static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			if (methodCache.TryGetValue(key, out MethodInfo found))
				return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1) { found = m; break; }
				if (found != null)
					break;
			}
			methodCache[key] = found;
			return found;
		}

		/// <summary>Calls a message method if the component's class (or a base class) has one.</summary>
		internal static object Send(Component c, string message, object arg = null)
		{
			if (!(c is MonoBehaviour))
				return null;
			MethodInfo m = FindMethod(c.GetType(), message);
			if (m == null)
				return null;
			return Call(c, m, m.GetParameters().Length == 1 ? new[] { arg } : null);
		}

		internal static object Call(object target, MethodInfo m, object[] args)
		{
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Errors.Add(e.InnerException);
				Debug.LogException(e.InnerException);
				return null;
			}
		}

		internal static MethodInfo FindNamed(Type type, string name) { return FindMethod(type, name); }

		static void SendToAll(string message)
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.started && Live(b))
					Send(b, message);
		}

		/// <summary>One frame: Start, Update, due Invokes and coroutines, LateUpdate, OnGUI,
		/// contacts, then pending destroys and a pending scene load.</summary>
		public static void Frame()
		{
			// No FixedUpdate is sent at any point of this frame, unlike Unity, which calls
			// FixedUpdate on its fixed time step; there is no physics step either, only the box
			// overlap pass below.
			Time.Advance(FrameStep);
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (!b.started && b.awoken && Live(b))
				{
					b.started = true;
					Send(b, "Start");
				}
			}
			SendToAll("Update");
			RunInvokes();
			RunCoroutines();
			SendToAll("LateUpdate");
			SendToAll("OnGUI");
			GUILayout.EndFrame();
			Contacts();
			Input.EndFrame();
			foreach (KeyValuePair<Object, float> d in destroys.ToArray())
			{
				if (d.Value <= Time.time)
				{
					destroys.Remove(d);
					DestroyNow(d.Key);
				}
			}
			if (pendingScene != null)
				LoadScene(pendingScene);
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++)
				Frame();
		}

		/// <summary>Runs frames until the given seconds of unscaled frame steps have passed.</summary>
		public static void Seconds(float seconds)
		{
			Frames(Mathf.CeilToInt(seconds / FrameStep));
		}

		static void RunInvokes()
		{
			foreach (Invocation inv in invokes.ToArray())
			{
				if (inv.time > Time.time || !invokes.Contains(inv))
					continue;
				invokes.Remove(inv);
				if (inv.target.destroyed)
					continue;
				MethodInfo m = FindMethod(inv.target.GetType(), inv.method);
				if (m != null)
					Call(inv.target, m, null);
			}
		}

		static void RunCoroutines()
		{
			foreach (CoroutineState s in coroutines.ToArray())
			{
				if (!coroutines.Contains(s) || s.startedFrame == Time.frameCount)
					continue;
				if (s.waitUntil > Time.time || (s.waitFor != null && !s.waitFor.done))
					continue;
				Step(s);
			}
		}

		internal static void Step(CoroutineState s)
		{
			bool more;
			try
			{
				more = s.routine.MoveNext();
			}
			catch (Exception e)
			{
				Errors.Add(e);
				Debug.LogException(e);
				more = false;
			}
			s.waitUntil = 0f;
			s.waitFor = null;
			if (!more)
			{
				s.done = true;
				coroutines.Remove(s);
				return;
			}
			// Any other yielded value, WaitForEndOfFrame or WaitForFixedUpdate included, resumes
			// on the next frame's coroutine pass, unlike Unity, which resumes those at the end of
			// the frame or after the physics step.
			if (s.routine.Current is WaitForSeconds w)
				s.waitUntil = Time.time + w.seconds;
			else if (s.routine.Current is Coroutine c)
				s.waitFor = c.state;
		}

		static long PairKey(Collider a, Collider b)
		{
			long x = (uint)a.GetHashCode(), y = (uint)b.GetHashCode();
			return x < y ? (x << 32) ^ y : (y << 32) ^ x;
		}

		internal static void Ignore(Collider a, Collider b, bool ignore)
		{
			if (ignore)
				ignoredPairs.Add(PairKey(a, b));
			else
				ignoredPairs.Remove(PairKey(a, b));
		}

		static bool Related(Transform a, Transform b)
		{
			for (Transform t = a.parent; t != null; t = t.parent)
				if (t == b) return true;
			for (Transform t = b.parent; t != null; t = t.parent)
				if (t == a) return true;
			return false;
		}

		/// <summary>
		/// Only enabled BoxColliders are tested, by overlap of their world bounds, and only the
		/// first frame of an overlap gives a message; unlike Unity, there is no OnTriggerStay,
		/// OnTriggerExit, OnCollisionStay or OnCollisionExit, and a pair with no Rigidbody on
		/// either side still gets messages, where Unity needs a Rigidbody on at least one of the
		/// two.
		/// </summary>
		static void Contacts()
		{
			List<BoxCollider> boxes = new List<BoxCollider>();
			foreach (GameObject go in objects)
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is BoxCollider box && box.enabled)
							boxes.Add(box);
			for (int i = 0; i < boxes.Count; i++)
			{
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider a = boxes[i], b = boxes[j];
					if (a.gameObject == b.gameObject || Related(a.transform, b.transform))
						continue;
					long key = PairKey(a, b);
					if (!a.WorldBounds().Intersects(b.WorldBounds()))
					{
						contacts.Remove(key);
						continue;
					}
					if (!contacts.Add(key) || ignoredPairs.Contains(key))
						continue;
					if (a.destroyed || b.destroyed || !a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy)
						continue;
					if (a.isTrigger || b.isTrigger)
					{
						Deliver(a, "OnTriggerEnter", b);
						Deliver(b, "OnTriggerEnter", a);
					}
					else
					{
						Deliver(a, "OnCollisionEnter", new Collision(b));
						Deliver(b, "OnCollisionEnter", new Collision(a));
					}
				}
			}
		}

		static void Deliver(Collider receiver, string message, object arg)
		{
			List<GameObject> targets = new List<GameObject> { receiver.gameObject };
			Rigidbody body = receiver.attachedRigidbody;
			if (body != null && body.gameObject != receiver.gameObject)
				targets.Add(body.gameObject);
			foreach (GameObject go in targets)
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour && Live(c))
						Send(c, message, arg);
		}
	}

	internal sealed class Invocation
	{
		public MonoBehaviour target;
		public string method;
		public float time;
	}

	internal sealed class CoroutineState
	{
		public MonoBehaviour owner;
		public IEnumerator routine;
		public string name;
		public float waitUntil;
		public CoroutineState waitFor;
		public bool done;
		public int startedFrame;
	}
}
