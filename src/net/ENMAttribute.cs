namespace net
{
	public enum ENMAttribute
	{
		ENMATT_LEVEL = 0,
		ENM_Attribute_CountryID = 1,
	}
	public enum EnmAttribute
	{
		Level = 0,
		EnumGoldPaper = 1,
		EnumGoldPaper_Bind = 2,
		EnumSilver = 3,
		EnumSilver_Bind = 4,
		EnumGender = 5,
		ATTRIBUTE_INTELLIGENCE = 6,
		ATTRIBUTE_PHYSICS = 7,
	}
	public enum enmAttribute
	{
		EXP_SILVER = 0,
		ACTOR_ATT_BINDES = 1,
		EXP_GOLD = 2,
		ACTOR_ATT_BINDGOLD = 3,
	}
}
