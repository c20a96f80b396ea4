namespace net
{
	/// <summary>
	/// GOODS is 1 and EQUIP is 2; a zero default names neither.
	/// </summary>
	public enum EnmItemType
	{
		ITEM_TYPE_EQUIP = 2,
		ITEM_TYPE_GOODS = 1,
	}
}
