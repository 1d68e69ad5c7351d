/// <summary>
/// Package kinds with the same values as GP_RTM_MessageType: RELIABLE 0, UNRELIABLE 1.
/// </summary>
public enum GP_RTM_PackageType
{
	RELIABLE,
	UNRELIABLE
}
