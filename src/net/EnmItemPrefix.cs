namespace net
{
	/// <summary>
	/// INVALID is 0 and the default; ITEM_PREFIX_5 is 1.
	/// </summary>
	public enum EnmItemPrefix
	{
		ITEM_PREFIX_TYPE_INVALID = 0,
		ITEM_PREFIX_5 = 1,
	}
}
