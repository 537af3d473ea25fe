using UnityEngine;

/// <summary>
/// Follows one finger for dumperscript. The finger-down is tested against the on-screen buttons,
/// and End releases whatever this finger pressed.
/// </summary>
public class dumperTouchTracker
{
    public int fingerId;

    public bool isDirty;

    private bool forwardPressed;

    private bool brakePressed;

    public dumperTouchTracker(Touch touch)
    {
        fingerId = touch.fingerId;
        // A new tracker counts as touched this frame, or Update would end it at once.
        isDirty = true;
        // Touches start at the bottom-left and GUI rectangles at the top-left.
        Vector2 guiPoint = new Vector2(touch.position.x, Screen.height - touch.position.y);
        if (dumperscript.btnForwardRect.Contains(guiPoint))
        {
            forwardPressed = true;
            dumperscript.ForwardButtonPressed = true;
            dumperscript.simplevaue = dumperscript.isParkingGear ? 1 : -1;
        }
        else if (dumperscript.btnBrakeRect.Contains(guiPoint))
        {
            brakePressed = true;
            dumperscript.BrakeButtonPressed = true;
            // The same brake as the space key.
            dumperscript.brakevaue = 20;
        }
        else if (dumperscript.tglbtnParkingRect.Contains(guiPoint))
        {
            dumperscript.isParkingGear = !dumperscript.isParkingGear;
        }
    }

    public virtual void Update(Touch touch)
    {
        isDirty = true;
    }

    public virtual void Clean()
    {
        isDirty = false;
    }

    public virtual void End()
    {
        if (forwardPressed)
        {
            dumperscript.ForwardButtonPressed = false;
            dumperscript.simplevaue = 0;
        }

        if (brakePressed)
        {
            dumperscript.BrakeButtonPressed = false;
            dumperscript.brakevaue = 0;
        }
    }
}
