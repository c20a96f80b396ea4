namespace net
{
	/// <summary>
	/// Values 0 to 2 in order; WEAPONLR is the default.
	/// </summary>
	public enum EnmItemPutFlag
	{
		ENM_ITEM_PUT_WEAPONLR = 0,
		ENM_ITEM_PUT_CLOTH = 1,
		ENM_ITEM_PUT_DRESS = 2,
	}
}
