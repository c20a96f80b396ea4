namespace net
{
	/// <summary>
	/// WEAPON is 1 and CLOTHES is 7; zero and 2 to 6 have no name.
	/// </summary>
	public enum EnmEquipPos
	{
		EQUIP_POS_WEAPON = 1,
		EQUIP_POS_CLOTHES = 7,
	}
}
