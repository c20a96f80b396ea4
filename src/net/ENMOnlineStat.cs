namespace net
{
	/// <summary>
	/// Only member is 1; zero, the default, has no name here.
	/// </summary>
	public enum ENMOnlineStat
	{
		ENM_ONLINE_STAT_ONLINE = 1,
	}
}
