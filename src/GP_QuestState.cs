/// <summary>
/// Quest states numbered from 1: STATE_UPCOMING is 1 through STATE_FAILED at 6.
/// </summary>
public enum GP_QuestState
{
	STATE_UPCOMING = 1,
	STATE_OPEN,
	STATE_ACCEPTED,
	STATE_COMPLETED,
	STATE_EXPIRED,
	STATE_FAILED
}
