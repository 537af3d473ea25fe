/// <summary>
/// Has the same members and values as CameraAngles but is a distinct type.
/// </summary>
[System.Serializable]
public enum eCameraAngles
{
	Normal,
	topview,
	steeringview,
	BackView
}
