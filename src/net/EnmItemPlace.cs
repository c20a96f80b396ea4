namespace net
{
	public enum EnmItemPlace
	{
		ITEM_PLACE_PWORLD_AWARD_ID = 0,
	}
}
