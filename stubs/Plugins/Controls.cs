// Replacements for CnControls and CrossPlatformInput (written from the scripts' calls, not the
// makers' code): on-screen sticks set named axes; virtual buttons report presses by frame.
using System.Collections.Generic;
using UnityEngine;

namespace CnControls
{
	public static class CnInputManager
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		internal static void SetAxis(string name, float value) { axes[name] = value; }

		/// <summary>The value a stick sets for this axis, else the device's axis.</summary>
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : Input.GetAxis(axisName); }
	}

	/// <summary>An on-screen stick. The host moves it as a finger would (Drag, then Release).</summary>
	public class SimpleJoystick : MonoBehaviour
	{
		/// <summary>Raised while the shooting button is held.</summary>
		public static bool Isdraging;
		/// <summary>True while a finger moves any stick.</summary>
		public static bool PointerMove;

		public string HorizontalAxisName = "Horizontal";
		public string VerticalAxisName = "Vertical";
		public float MovementRange = 50f;

		/// <summary>The finger is this many pixels from the stick's centre.</summary>
		public void Drag(Vector2 offset)
		{
			PointerMove = true;
			CnInputManager.SetAxis(HorizontalAxisName, Mathf.Clamp(offset.x / MovementRange, -1f, 1f));
			CnInputManager.SetAxis(VerticalAxisName, Mathf.Clamp(offset.y / MovementRange, -1f, 1f));
		}

		public void Release()
		{
			PointerMove = false;
			CnInputManager.SetAxis(HorizontalAxisName, 0f);
			CnInputManager.SetAxis(VerticalAxisName, 0f);
		}
	}
}

public static class CrossPlatformInput
{
	static readonly Dictionary<string, VirtualButton> buttons = new Dictionary<string, VirtualButton>();

	public static void RegisterVirtualButton(VirtualButton button) { buttons[button.name] = button; }

	public static void UnRegisterVirtualButton(string name) { buttons.Remove(name); }

	/// <summary>True in the frame after the press of the named on-screen button, so every script's
	/// Update sees it whichever runs first.</summary>
	public static bool GetButtonDown(string name) { return buttons.TryGetValue(name, out VirtualButton b) && b.GetButtonDown; }

	public static float GetAxis(string name) { return Input.GetAxis(name); }
}

public class VirtualButton
{
	public string name { get; private set; }
	int lastPressedFrame = -5;

	public VirtualButton(string name) { this.name = name; }

	public void Pressed() { lastPressedFrame = Time.frameCount; }

	public void Released() { }

	public bool GetButtonDown { get { return lastPressedFrame == Time.frameCount - 1; } }
}

/// <summary>Base of the scripts' on-screen buttons: a screen rect and its virtual button.</summary>
public abstract class AbstractButton
{
	protected Rect m_Rect;
	protected VirtualButton m_Button;

	public virtual void Enable(string buttonName, bool pairedWithInputManager, Rect rect)
	{
		m_Rect = rect;
		m_Button = new VirtualButton(buttonName);
		CrossPlatformInput.RegisterVirtualButton(m_Button);
	}

	public virtual void Disable() { CrossPlatformInput.UnRegisterVirtualButton(m_Button.name); }

	public abstract void Update();
}

/// <summary>Replacement for a path mover: moves its object forward until stopped.</summary>
public class hoMove : MonoBehaviour
{
	public float speed = 5f;
	public bool moving = true;

	void Update()
	{
		if (moving)
			transform.Translate(Vector3.forward * speed * Time.deltaTime);
	}

	public void Stop() { moving = false; }
}
