/// <summary>
/// Three gender values: Unknown is 0, Male is 1 and Female is 2.
/// </summary>
public enum GoogleGender
{
	Unknown,
	Male,
	Female
}
