namespace net
{
	/// <summary>
	/// NONE is 0 though declared second, so it is the default.
	/// </summary>
	public enum EnmAwardStatus
	{
		ENM_AWARD_STATUS_REACH = 1,
		ENM_AWARD_STATUS_NONE = 0,
		ENM_AWARD_STATUS_RECEIVED = 2,
	}
}
