namespace net
{
	/// <summary>
	/// WITH_EQUIP is 0 and the default; WITH_SPAR is 1.
	/// </summary>
	public enum EnmEquipComposeType
	{
		EQUIP_COMPOSE_WITH_EQUIP = 0,
		EQUIP_COMPOSE_WITH_SPAR = 1,
	}
}
