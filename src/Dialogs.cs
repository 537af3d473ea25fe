/// <summary>
/// Names five dialog kinds, numbered by default from 0 (Success) to 4 (warning).
/// </summary>
[System.Serializable]
public enum Dialogs
{
	Success,
	Crashed,
	TimeOver,
	Paused,
	warning
}
