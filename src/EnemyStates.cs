/// <summary>
/// Names four enemy states, numbered by default from 0 (IDLE) to 3 (DEAD).
/// </summary>
[System.Serializable]
public enum EnemyStates
{
	IDLE,
	RUN,
	FIRE,
	DEAD
}
