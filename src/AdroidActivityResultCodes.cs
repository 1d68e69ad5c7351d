/// <summary>
/// RESULT_OK is set to -1, so RESULT_CANCELED becomes 0 and RESULT_FIRST_USER becomes 1.
/// </summary>
public enum AdroidActivityResultCodes
{
	RESULT_OK = -1,
	RESULT_CANCELED,
	RESULT_FIRST_USER
}
