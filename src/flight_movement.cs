using UnityEngine;

/// <summary>
/// Holds whether flight may go on; the dumper's ground impact clears it.
/// </summary>
[System.Serializable]
public class flight_movement : MonoBehaviour {
	public static bool movment = true;
}
