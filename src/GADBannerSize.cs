/// <summary>
/// Banner sizes numbered from 1: BANNER is 1 and MEDIUM_RECTANGLE is 5.
/// </summary>
public enum GADBannerSize
{
	BANNER = 1,
	SMART_BANNER,
	FULL_BANNER,
	LEADERBOARD,
	MEDIUM_RECTANGLE
}
