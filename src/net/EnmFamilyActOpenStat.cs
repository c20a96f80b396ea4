namespace net
{
	/// <summary>
	/// AUTO_OPEN is 0, so the default reads as AUTO_OPEN.
	/// </summary>
	public enum EnmFamilyActOpenStat
	{
		ENM_FAMILY_ACT_AUTO_OPEN = 0,
		ENM_FAMILY_ACT_AUTO_NOT_OPEN = 1,
	}
}
