namespace net
{
	/// <summary>
	/// Differs from EnmBagType only in letter case, and its BAG_TYPE_EQUIP is 0, not 1.
	/// </summary>
	public enum ENMBagType
	{
		BAG_TYPE_EQUIP = 0,
	}
	/// <summary>
	/// BAG_TYPE_MAX is 8, yet BAG_TYPE_MATERIAL (9) and BAG_TYPE_BIND_PROP (10) lie above it.
	/// </summary>
	public enum EnmBagType
	{
		BAG_TYPE_PROP = 0,
		BAG_TYPE_EQUIP = 1,
		BAG_TYPE_BANK = 2,
		BAG_TYPE_BEGIN = 3,
		BAG_TYPE_RIDE = 4,
		BAG_TYPE_END = 5,
		BAG_TYPE_BODY = 6,
		BAG_TYPE_CURR_BANK_GOLD = 7,
		BAG_TYPE_MAX = 8,
		BAG_TYPE_MATERIAL = 9,
		BAG_TYPE_BIND_PROP = 10,
	}
}
