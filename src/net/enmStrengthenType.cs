namespace net
{
	public enum enmStrengthenType
	{
		/// <summary>
		/// Three kinds numbered 0 to 2; EQUIP_SUIT is the default value.
		/// </summary>
		STRENGTHEN_EQUIP_SUIT = 0,
		STRENGTHEN_EQUIP_QUALITY_SUIT = 1,
		STRENGTHEN_EQUIP_STONE_SUIT = 2,
	}
}
