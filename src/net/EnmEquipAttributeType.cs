namespace net
{
	/// <summary>
	/// Values 0 to 3 in order; PHYSICAL_ATTACK is the default.
	/// </summary>
	public enum EnmEquipAttributeType
	{
		PHYSICAL_ATTACK = 0,
		PhysicalSuiteEquip = 1,
		MAGIC = 2,
		MagicSuiteEquip = 3,
	}
}
