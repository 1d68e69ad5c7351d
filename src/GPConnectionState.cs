/// <summary>
/// Connection states in order, from STATE_UNCONFIGURED at 0 through STATE_CONNECTED at 3.
/// </summary>
public enum GPConnectionState
{
	STATE_UNCONFIGURED,
	STATE_DISCONNECTED,
	STATE_CONNECTING,
	STATE_CONNECTED
}
