namespace net
{
	/// <summary>
	/// ITEM is 0 and the default; MONEY is 1.
	/// </summary>
	public enum EnmDropType
	{
		ITEM_DROP_TYPE_ITEM = 0,
		ITEM_DROP_TYPE_MONEY = 1,
	}
}
