/// <summary>
/// Seven participant statuses, from STATUS_NOT_INVITED_YET at 0 through STATUS_UNRESPONSIVE at 6.
/// </summary>
public enum GP_RTM_ParticipantStatus
{
	STATUS_NOT_INVITED_YET,
	STATUS_INVITED,
	STATUS_JOINED,
	STATUS_DECLINED,
	STATUS_LEFT,
	STATUS_FINISHED,
	STATUS_UNRESPONSIVE
}
