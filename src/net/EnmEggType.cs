namespace net
{
	/// <summary>
	/// NORMAL is 0 and GOLD is 1; the default is NORMAL.
	/// </summary>
	public enum EnmEggType
	{
		ENM_EGG_NORMAL = 0,
		ENM_EGG_GOLD = 1,
	}
}
