using UnityEngine;

/// <summary>
/// Script attached to the button that sends a function message to the desired destination when the button is activated.
/// </summary>

public class ButtonParamScript : MonoBehaviour
{
	/// <summary>
	/// Available button event triggers
	/// </summary>

	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
		OnDoubleClick,
	}

	public GameObject target;
	public string functionName;
	public Trigger trigger = Trigger.OnClick;
	public bool includeChildren = false;
	public GameObject parameter = null;

	// Is the script currently initialized?
	private bool mStarted = false;

	// Did the cursor previously hover over this object?
	private bool mHighlighted = false;

	void Start () { mStarted = true; }

	/// <summary>
	/// If the object was hovered when it was disabled, it checks the hover state again on re-enable
	/// so mouse-over and mouse-out triggers do not get lost.
	/// </summary>
	void OnEnable () { if (mStarted && mHighlighted) OnHover(UICamera.IsHighlighted(gameObject)); }

	/// <summary>
	/// Respond to the cursor hovering over this object
	/// </summary>

	void OnHover (bool isOver)
	{
		if (enabled)
		{
			if ((isOver && trigger == Trigger.OnMouseOver) ||
				(!isOver && trigger == Trigger.OnMouseOut))
            {
                Send();
            }

			mHighlighted = isOver;
		}
	}

    /// <summary>
    /// Respond to touch / mouse button state changes.
    /// </summary>

    void OnPress (bool isPressed)
	{
		if (enabled)
		{
			if ((isPressed && trigger == Trigger.OnPress) ||
				(!isPressed && trigger == Trigger.OnRelease))
			{
                Send();
			}
		}
	}

    /// <summary>
    /// OnClick event handler.
    /// </summary>

    void OnClick ()
	{
		if (enabled && trigger == Trigger.OnClick)
			Send();
    }

    /// <summary>
    /// OnDoubleClick event handler.
    /// </summary>

    void OnDoubleClick ()
	{
		if (enabled && trigger == Trigger.OnDoubleClick)
			Send();
	}

    /// <summary>
    /// Send the specified message to the specified target.
    /// </summary>

    void Send ()
	{
		// With no function name it does nothing. With no target it sends to itself and keeps that
		// as the target from then on.
		if (string.IsNullOrEmpty(functionName)) 
			return;
		if (target == null) 
			target = gameObject;

		if (includeChildren)
		{
			// GetComponentsInChildren includes the target itself and only active children.
			// DontRequireReceiver means objects without the method are skipped silently.
			Transform[] transforms = target.GetComponentsInChildren<Transform>();

			for (int i = 0, imax = transforms.Length; i < imax; ++i)
			{
				Transform t = transforms[i];
				t.gameObject.SendMessage(functionName, parameter, SendMessageOptions.DontRequireReceiver);
            }
		}
		else 
		{
			target.SendMessage(functionName, parameter, SendMessageOptions.DontRequireReceiver);
        }
	}
}
