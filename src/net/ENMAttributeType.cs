namespace net
{
	public static class ENMAttributeType
	{
		public const int NMAT_MAXHP = 0;
		public const int NMAT_LEVEL = 1;
		public const int NMAT_ATTACK_MIN = 2;
		public const int NMAT_ATTACK_MAX = 3;
		public const int NMAT_MGATTACK_MIN = 4;
		public const int NMAT_MGATTACK_MAX = 5;
		public const int NMAT_DEF = 6;
		public const int NMAT_MGDEF = 7;
		public const int NMAT_SPEED_TEST = 8;
		public const int NMAT_REBATTER_RATE = 9;
		public const int NMAT_REBATTER_VALUE = 10;
		public const int NMAT_CRITICAL_RATE = 11;
		public const int NMAT_ANTI_CRITICAL_RATE = 12;
		public const int NMAT_DODGE_RATE = 13;
		public const int NMAT_ANTI_DODGE_RATE = 14;
		public const int NMAT_DECRITICAL_RATE = 15;
		public const int NMAT_ANTI_DECRITICAL_RATE = 16;
		public const int NMAT_V_ATK_RATE = 17;
		public const int NMAT_M_ATK_RATE = 18;
		public const int NMAT_V_DEF_RATE = 19;
		public const int NMAT_M_DEF_RATE = 20;
		public const int NMAT_AVOID_CRITICALATK_RATE = 21;
		public const int NMAT_REDUCE_CRITICALATK_RATE = 22;
		public const int NMAT_AVOID_DECRITICALATK_RATE = 23;
		public const int NMAT_REDUCE_DECRITICALATK_RATE = 24;
		public const int NMAT_GRASS_ATK = 25;
		public const int NMAT_GRASS_DEF = 26;
		public const int NMAT_FIRE_ATK = 27;
		public const int NMAT_FIRE_DEF = 28;
		public const int NMAT_WATER_ATK = 29;
		public const int NMAT_WATER_DEF = 30;
		public const int NMAT_SOIL_ATK = 31;
		public const int NMAT_SOIL_DEF = 32;
		public const int NMAT_BASIC_STRENGT = 33;
		public const int NMAT_BASIC_STAMINA = 34;
		public const int NMAT_BASIC_INTELLECT = 35;
		public const int NMAT_BASIC_SPRITE = 36;
		public const int NMAT_BASIC_AGILITY = 37;
		public const int NMAT_FREEDOM_POINT = 38;
		public const int NMAT_RESET_POINT = 39;
		public const int NMAT_AUTOASSIGN_DAYS = 40;
		public const int ENMAttributeType_CountryID = 1003;
	}
	public enum enmAttributeType
	{
		eAttr_Level = 0,
	}
}
