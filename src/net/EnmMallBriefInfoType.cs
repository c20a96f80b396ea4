namespace net
{
	/// <summary>
	/// Starts at 1; zero, the default, matches neither ID nor STR.
	/// </summary>
	public enum EnmMallBriefInfoType
	{
		ENM_INFO_ID = 1,
		ENM_INFO_STR = 2,
	}
}
