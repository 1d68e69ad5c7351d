/// <summary>
/// Two collection types with explicit values: FRIENDS is 0 and GLOBAL is 1.
/// </summary>
public enum GCCollectionType
{
	GLOBAL = 1,
	FRIENDS = 0
}
