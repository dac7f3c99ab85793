// Stand-in for the Unity engine (not Unity's code): the components the scripts use. They record
// what they are told (sound played, clip, trigger, forces) and render nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		public bool isPlaying { get; private set; }
		/// <summary>How many times Play was called.</summary>
		public int playCount { get; private set; }
		/// <summary>
		/// Because no clip ever ends here, isPlaying stays true after the first Play. In Unity it
		/// turns false when playback stops.
		/// </summary>
		public void Play() { isPlaying = true; playCount++; }
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1f;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		/// <summary>The clip last played or faded to.</summary>
		public string clip { get; private set; }

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState s))
					states[name] = s = new AnimationState { name = name };
				return s;
			}
		}

		public void CrossFade(string animation) { clip = animation; }
		public void CrossFade(string animation, float fadeLength) { clip = animation; }
		/// <summary>
		/// Always returns true and records the name, even for a clip that does not exist. Unity's
		/// Animation.Play returns false when it cannot play the clip.
		/// </summary>
		public bool Play(string animation) { clip = animation; return true; }
	}

	public class Animator : Behaviour
	{
		public float speed = 1f;
		public bool applyRootMotion;
		/// <summary>Every trigger set, in order.</summary>
		public readonly List<string> triggers = new List<string>();
		public void SetTrigger(string name) { triggers.Add(name); }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float orthographicSize = 5f;
		public int cullingMask = -1;

		public static Camera main
		{
			get
			{
				// This stub does not check whether the camera is enabled, unlike Unity, which
				// returns the first enabled camera tagged MainCamera.
				foreach (Camera c in Object.FindObjectsOfType(typeof(Camera)))
					if (c.tag == "MainCamera")
						return c;
				return null;
			}
		}

		public Vector3 ViewportToScreenPoint(Vector3 p) { return new Vector3(p.x * Screen.width, p.y * Screen.height, p.z); }

		/// <summary>
		/// Ignores the screen point and returns the camera's own forward ray. Unity casts the ray
		/// through the given point.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 p) { return new Ray(transform.position, transform.forward); }
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, rect = rect }; }
	}

	public class GUIElement : Behaviour
	{
		/// <summary>The viewport position times the screen, plus the pixel inset.</summary>
		public Rect GetScreenRect(Camera camera = null)
		{
			Rect inset = this is GUITexture t ? t.pixelInset : default(Rect);
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + inset.x, p.y * Screen.height + inset.y, inset.width, inset.height);
		}
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Rect pixelInset;
		public Color color = Color.white;
	}

	public class GUIText : GUIElement
	{
		public string text = string.Empty;
		public int fontSize;
		public Color color = Color.white;
	}

	public enum ForceMode { Force, Impulse }

	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezePositionY = 4 }

	/// <summary>Records the forces it is given; nothing moves by itself.</summary>
	public class Rigidbody : Component
	{
		public float mass = 1f;
		public Vector3 velocity;
		public RigidbodyConstraints constraints;

		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }

		public void AddForce(Vector3 force, ForceMode mode)
		{
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0)
				force.y = 0f;
			// Both modes add force / mass to the velocity at once, so Force acts like Impulse
			// here. In Unity a Force is spread over the physics step and scaled by its duration.
			velocity += force / mass;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody body = t.gameObject.GetComponent<Rigidbody>();
					if (body != null)
						return body;
				}
				return null;
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		/// <summary>Axis-aligned: size times the lossy scale around the position.</summary>
		internal Bounds WorldBounds()
		{
			Vector3 s = transform.lossyScale;
			Vector3 c = transform.position;
			Vector3 half = Vector3.Scale(size, s) * 0.5f;
			half = new Vector3(Math.Abs(half.x), Math.Abs(half.y), Math.Abs(half.z));
			return new Bounds { min = c - half, max = c + half };
		}
	}

	public class Collision
	{
		public Collision(Collider other) { collider = other; }
		public Collider collider { get; private set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		/// <summary>The other object's Rigidbody (legacy shortcut), null without one.</summary>
		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Transform transform;
		public Vector3 point;
	}

	public static class Physics
	{
		public static void IgnoreCollision(Collider a, Collider b) { UnityHost.Ignore(a, b, true); }
		/// <summary>No ray casting here: finds nothing.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit) { hit = default(RaycastHit); return false; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class MeshRenderer : Renderer { }

	public class LineRenderer : Renderer
	{
		Vector3[] positions = new Vector3[0];
		public int numPositions
		{
			get { return positions.Length; }
			set { Array.Resize(ref positions, value); }
		}
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
		public Vector3 GetPosition(int index) { return positions[index]; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}

	public sealed class GUILayoutOption { }

	/// <summary>Immediate-mode GUI: Button is true for the label that the host clicks that frame;
	/// TextField returns what the host typed.</summary>
	public static class GUILayout
	{
		static readonly HashSet<string> clicks = new HashSet<string>();
		static string typed;
		/// <summary>Every label drawn in the last OnGUI pass.</summary>
		public static readonly List<string> Drawn = new List<string>();
		static bool drawnThisFrame;

		public static void Click(string label) { clicks.Add(label); }
		public static void Type(string text) { typed = text; }

		static void Draw(string label)
		{
			if (!drawnThisFrame)
			{
				Drawn.Clear();
				drawnThisFrame = true;
			}
			Drawn.Add(label);
		}

		internal static void EndFrame()
		{
			clicks.Clear();
			drawnThisFrame = false;
		}

		public static bool Button(string text, params GUILayoutOption[] options)
		{
			Draw(text);
			return clicks.Remove(text);
		}

		public static void Label(string text, params GUILayoutOption[] options) { Draw(text); }

		public static string TextField(string text, params GUILayoutOption[] options)
		{
			if (typed == null)
				return text;
			string t = typed;
			typed = null;
			return t;
		}

		public static void Space(float pixels) { }
	}
}
