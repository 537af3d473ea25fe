/// <summary>
/// Names four camera views, numbered by default from 0 (Normal) to 3 (BackView).
/// </summary>
[System.Serializable]
public enum CameraAngles
{
	Normal,
	topview,
	steeringview,
	BackView
}
