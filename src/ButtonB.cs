/*
 * Links a GUIElement's screen area to a button implementation. On enable, ButtonB gets one from
 * ButtonFactory and passes it the button name, the input-manager flag and the element's screen
 * rect. It forwards Update every frame and Disable when disabled. ClickButton and TouchButton turn
 * mouse or touch input inside that rect into one Pressed and one matching Released call on the
 * inherited m_Button.
 */
using UnityEngine;

[RequireComponent(typeof(GUIElement))]
public class ButtonB : MonoBehaviour
{

    public bool pairedWithInputManager;
    public string buttonName = "Fire1";
    private AbstractButton m_Button;

    void OnEnable()
    {
        // A new implementation is made on each enable, so its pressed flag starts false every
        // time.
        m_Button = ButtonFactory.GetPlatformSpecificButtonImplementation();
        m_Button.Enable(buttonName, pairedWithInputManager, GetComponent<GUIElement>().GetScreenRect());
    }

    void OnDisable()
    {
        m_Button.Disable();
    }
	// Update is called once per frame
	void Update()
	{
		m_Button.Update();
	}
    
}

public class ButtonFactory
{

    public static AbstractButton GetPlatformSpecificButtonImplementation()
    {
        // Always returns a ClickButton, whatever the platform.
        return new ClickButton();
    }

}

class TouchButton : ClickButton
{
    private bool m_Pressed;


    public override void Update()
    {
        // Mouse handling from ClickButton runs first, so a touch button also reacts to clicks.
        base.Update();

        for (int i = 0; i < Input.touchCount; ++i)
        {
            Touch touch = Input.GetTouch(i);
            // Only a touch inside the rect counts: while pressed it keeps the press; otherwise
            // only a Began touch starts one, so a finger sliding onto the button does not press
            // it.
            if (m_Rect.Contains(touch.position))
            {
                if (m_Pressed == true)
                {
                    return;
                }
                if (touch.phase != TouchPhase.Began)
                {
                    continue;
                }
                m_Button.Pressed();
                m_Pressed = true;
                return;
            }
        }
        // Reached only when no touch lies inside the rect, so sliding off ends the press.
        if (m_Pressed == true)
        {
            m_Button.Released();
            m_Pressed = false;
        }
    }
}

class ClickButton : AbstractButton
{
    bool pressed;

    public override void Update()
    {
		// A press needs a left-button down inside the rect, but a release only needs the button up
		// anywhere, so dragging off before letting go still ends the press.
		if (m_Rect.Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && pressed == false)
		{
			pressed = true;
			m_Button.Pressed();
		}
		else if (Input.GetMouseButtonUp(0) && pressed == true)
		{
			pressed = false;
			m_Button.Released();
		}
		
    }
}
