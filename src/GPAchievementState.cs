/// <summary>
/// Achievement states: STATE_UNLOCKED is 0, STATE_REVEALED 1 and STATE_HIDDEN 2.
/// </summary>
public enum GPAchievementState
{
	STATE_UNLOCKED,
	STATE_REVEALED,
	STATE_HIDDEN
}
