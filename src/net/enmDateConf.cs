namespace net
{
	/// <summary>
	/// Entries run 0 to 6 with no gaps; a new one would take 7.
	/// </summary>
	public enum enmDateConf
	{
		eDataConf_XinYueRID = 0,
		eDataConf_PlayerForumURL = 1,
		eDataConf_CustomerHelp = 2,
		eDataConf_WeiXinQunURL = 3,
		eDataConf_QQZoneURL = 4,
		eDataConf_PlayerGuanWangURL = 5,
		eDataConf_MeetingURL = 6,
	}
}
