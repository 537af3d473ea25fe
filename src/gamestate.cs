/// <summary>
/// Names two game states, play 0 and nonplay 1; egamestate adds pause.
/// </summary>
[System.Serializable]
public enum gamestate
{
	play,
	nonplay
}
