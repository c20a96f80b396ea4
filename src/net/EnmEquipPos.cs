namespace net
{
	public enum EnmEquipPos
	{
		EQUIP_POS_WEAPON = 0,
		EQUIP_POS_CLOTHES = 1,
	}
}
