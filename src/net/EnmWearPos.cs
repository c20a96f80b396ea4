namespace net
{
	/// <summary>
	/// Only member is 0, which default returns.
	/// </summary>
	public enum EnmWearPos
	{
		WEAR_POS_BLOODVEMA = 0,
	}
}
