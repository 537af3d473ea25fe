/// <summary>
/// Names the three axes, numbered by default X 0, Y 1 and Z 2.
/// </summary>
[System.Serializable]
public enum ConstraintAxis
{
	X,
	Y,
	Z
}
