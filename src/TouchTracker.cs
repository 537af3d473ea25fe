using UnityEngine;
using System.Collections;

/// <summary>
/// Follows one finger for PlayerCar_Script. The finger-down is tested against the on-screen
/// buttons, and End releases whatever this finger pressed.
/// </summary>
public class TouchTracker {
	public int fingerId;
	public bool isDirty;
	private bool forwardPressed;
	private bool brakePressed;

	public TouchTracker(Touch touch) {
		fingerId = touch.fingerId;
		// A new tracker counts as touched this frame, or Update would end it at once.
		isDirty = true;
		// Touches start at the bottom-left and GUI rectangles at the top-left.
		Vector2 guiPoint = new Vector2(touch.position.x, Screen.height - touch.position.y);
		if (PlayerCar_Script.btnForwardRect.Contains(guiPoint)) {
			forwardPressed = true;
			PlayerCar_Script.ForwardButtonPressed = true;
			PlayerCar_Script.simplevaue = PlayerCar_Script.isParkingGear ? 1 : -1;
		}
		else if (PlayerCar_Script.btnBrakeRect.Contains(guiPoint)) {
			brakePressed = true;
			PlayerCar_Script.BrakeButtonPressed = true;
			// The same brake as the space key.
			PlayerCar_Script.brakevaue = 10;
		}
		else if (PlayerCar_Script.tglbtnParkingRect.Contains(guiPoint)) {
			PlayerCar_Script.isParkingGear = !PlayerCar_Script.isParkingGear;
		}
	}

	public void Update(Touch touch) {
		isDirty = true;
	}

	public void Clean() {
		isDirty = false;
	}

	public void End() {
		if (forwardPressed) {
			PlayerCar_Script.ForwardButtonPressed = false;
			PlayerCar_Script.simplevaue = 0;
		}
		if (brakePressed) {
			PlayerCar_Script.BrakeButtonPressed = false;
			PlayerCar_Script.brakevaue = 0;
		}
	}
}
