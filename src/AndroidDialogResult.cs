/// <summary>
/// Six dialog outcomes, numbered from YES as 0 through CLOSED as 5.
/// </summary>
public enum AndroidDialogResult
{
	YES,
	NO,
	RATED,
	REMIND,
	DECLINED,
	CLOSED
}
