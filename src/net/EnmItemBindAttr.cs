namespace net
{
	/// <summary>
	/// BINDED is 0, UNBIND 1 and Innate 2; BINDED is the default.
	/// </summary>
	public enum EnmItemBindAttr
	{
		ITEM_BIND_STATUS_BINDED = 0,
		ITEM_BIND_STATUS_UNBIND = 1,
		EnmItemBindAttr_Innate = 2,
	}
}
