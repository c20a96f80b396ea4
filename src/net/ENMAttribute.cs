namespace net
{
	public enum ENMAttribute
	{
		ENMATT_LEVEL = 0,
		ENM_Attribute_CountryID = 1,
	}
	public static class EnmAttribute
	{
		public const int Level = 0;
		public const int EnumGoldPaper = 1;
		public const int EnumGoldPaper_Bind = 2;
		public const int EnumSilver = 3;
		public const int EnumSilver_Bind = 4;
		public const int EnumGender = 5;
		public const int ATTRIBUTE_INTELLIGENCE = 6;
		public const int ATTRIBUTE_PHYSICS = 7;
	}
	public enum enmAttribute
	{
		EXP_SILVER = 0,
		ACTOR_ATT_BINDES = 1,
		EXP_GOLD = 2,
		ACTOR_ATT_BINDGOLD = 3,
	}
}
