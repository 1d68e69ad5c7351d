/// <summary>
/// Four plus button sizes, SIZE_SMALL as 0 through SIZE_STANDARD as 3.
/// </summary>
public enum AN_PlusBtnSize
{
	SIZE_SMALL,
	SIZE_MEDIUM,
	SIZE_TALL,
	SIZE_STANDARD
}
