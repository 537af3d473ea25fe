/// <summary>
/// Names three game states, numbered by default play 0, nonplay 1 and pause 2.
/// </summary>
[System.Serializable]
public enum egamestate
{
	play,
	nonplay,
	pause
}
