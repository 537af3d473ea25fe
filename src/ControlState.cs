/// <summary>
/// Touch input phases in declared order, starting at WaitingForFirstTouch as value zero.
/// </summary>
[System.Serializable]
public enum ControlState
{
	WaitingForFirstTouch,
	WaitingForSecondTouch,
	MovingCharacter,
	WaitingForMovement,
	ZoomingCamera,
	RotatingCamera,
	WaitingForNoFingers
}
