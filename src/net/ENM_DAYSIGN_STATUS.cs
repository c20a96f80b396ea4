namespace net
{
	/// <summary>
	/// Values 0 to 2 in declaration order; DAYSIGN_NOT is the default.
	/// </summary>
	public enum ENM_DAYSIGN_STATUS
	{
		DAYSIGN_NOT = 0,
		DAYSIGN_ISOK = 1,
		DAYSIGN_SUCCEED = 2,
	}
}
