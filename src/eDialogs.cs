/// <summary>
/// Mirrors Dialogs member for member, but converting between them needs a cast.
/// </summary>
[System.Serializable]
public enum eDialogs
{
	Success,
	Crashed,
	TimeOver,
	Paused,
	warning
}
