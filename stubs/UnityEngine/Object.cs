// Stand-in for the Unity engine (not Unity's code): the object model. GameObjects with their
// components, Unity's null rule for destroyed objects, Instantiate, Find and Destroy.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objName = string.Empty;

		public virtual string name { get { return objName; } set { objName = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }

		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		public static implicit operator bool(Object o) { return o != null; }

		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if ((object)obj != null)
				UnityHost.ScheduleDestroy(obj, t);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null)
				go.transform.root.gameObject.kept = true;
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

		public static Object FindObjectOfType(Type type)
		{
			Object[] all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}

		/// <summary>Active objects only; the array's element type is the asked type.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in UnityHost.objects)
			{
				if (go.destroyed || !go.activeInHierarchy)
					continue;
				if (type.IsInstanceOfType(go))
					found.Add(go);
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c))
						found.Add(c);
			}
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++)
				result.SetValue(found[i], i);
			return (Object[])result;
		}

		public static Object Instantiate(Object original) { return CloneObject(original); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = CloneObject(original);
			Transform t = copy is GameObject g ? g.transform : ((Component)copy).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}

		static Object CloneObject(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy;
			using (UnityHost.Suspend())
				copy = CloneTree(source, null, map);
			foreach (Object o in map.Values)
				if (o is Component c && !(c is Transform))
					RemapFields(c, map);
			copy.transform.localPosition = source.transform.position;
			copy.transform.localRotation = source.transform.rotation;
			if (copy.activeInHierarchy)
				UnityHost.ActivateTree(copy);
			return original is GameObject ? copy : map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			// Every copy keeps its source's name, the root included; Unity's Instantiate appends
			// "(Clone)" to the name of the root copy.
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.activeSelfValue = source.activeSelf;
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.SetParentRaw(parent);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform)
					continue;
				Component cc = (Component)c.MemberwiseClone();
				cc.ResetEngineState(copy);
				copy.components.Add(cc);
				UnityHost.Register(cc);
				map[c] = cc;
			}
			foreach (Transform child in source.transform.children.ToArray())
				CloneTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static void RemapFields(Component c, Dictionary<Object, Object> map)
		{
			for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (typeof(Object).IsAssignableFrom(f.FieldType) && f.GetValue(c) is Object v && map.TryGetValue(v, out Object mapped))
						f.SetValue(c, mapped);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool kept;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") { }

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = new Transform();
			transform.ResetEngineState(this);
			this.components.Add(transform);
			UnityHost.objects.Add(this);
			foreach (Type t in components)
				AddComponent(t);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return activeSelfValue; } }

		public bool activeInHierarchy
		{
			get { return activeSelfValue && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (activeSelfValue == value)
				return;
			bool wasActive = activeInHierarchy;
			if (!value && wasActive)
				UnityHost.DeactivateTree(this);
			activeSelfValue = value;
			if (value && activeInHierarchy)
				UnityHost.ActivateTree(this);
		}


		/// <summary>Calls the named method on every script of this object that has it.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.destroyed)
				{
					MethodInfo m = UnityHost.FindNamed(c.GetType(), methodName);
					// A script without the method is skipped silently, even when no script has it.
					// Unity's SendMessage requires a receiver by default and logs an error when
					// none is found.
					if (m != null)
						UnityHost.Call(c, m, m.GetParameters().Length == 1 ? new[] { value } : null);
				}
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed)
					return c;
			return null;
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> list = new List<Component>();
			CollectInChildren(type, list);
			return list.ToArray();
		}

		void CollectInChildren(Type type, List<Component> list)
		{
			if (!activeInHierarchy)
				return;
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed)
					list.Add(c);
			foreach (Transform child in transform.children)
				child.gameObject.CollectInChildren(type, list);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.ResetEngineState(this);
			components.Add(c);
			UnityHost.Register(c);
			if (activeInHierarchy)
				UnityHost.Activate(c);
			return c;
		}

		public static GameObject Find(string name)
		{
			// Only an exact name matches here; Unity's GameObject.Find also accepts a path with
			// '/' separators that walks down the hierarchy.
			foreach (GameObject go in UnityHost.objects)
				if (!go.destroyed && go.activeInHierarchy && go.name == name)
					return go;
			return null;
		}
	}

	public class Component : Object
	{
		GameObject owner;

		internal bool awoken, started, enabledSent;

		internal virtual void ResetEngineState(GameObject go)
		{
			owner = go;
			awoken = started = enabledSent = false;
			destroyed = false;
		}

		public GameObject gameObject { get { return owner; } }

		public Transform transform { get { return owner.transform; } }

		public override string name { get { return owner.name; } set { owner.name = value; } }

		public string tag { get { return owner.tag; } set { owner.tag = value; } }

		public T GetComponent<T>() { return owner.GetComponent<T>(); }

		public Component GetComponent(Type type) { return owner.GetComponent(type); }

		internal new object MemberwiseClone() { return base.MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		bool enabledValue = true;

		public bool enabled
		{
			get { return enabledValue; }
			set
			{
				if (enabledValue == value)
					return;
				enabledValue = value;
				if (gameObject != null && gameObject.activeInHierarchy && awoken)
				{
					if (value)
						UnityHost.Activate(this);
					else
						UnityHost.SendDisable(this);
				}
			}
		}
	}
}
