namespace net
{
	/// <summary>
	/// Only member is 0, so the default equals VIPENT_ITEM.
	/// </summary>
	public enum ENM_VIPENT_TYPE
	{
		VIPENT_ITEM = 0,
	}
}
