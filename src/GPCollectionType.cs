/// <summary>
/// Collection types GLOBAL 0 and FRIENDS 1, the reverse of GCCollectionType.
/// </summary>
public enum GPCollectionType
{
	GLOBAL,
	FRIENDS
}
