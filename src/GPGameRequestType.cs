/// <summary>
/// Game request kinds numbered from 1: TYPE_GIFT is 1 and TYPE_WISH is 2.
/// </summary>
public enum GPGameRequestType
{
	TYPE_GIFT = 1,
	TYPE_WISH
}
