namespace net
{
	public enum EnmMoney
	{
		ARM_MERIT = 0,
		GOLD_BIND = 1,
		SILVER_BIND = 2,
		FAMILY_SALARY = 3,
		GOLD = 4,
		SILVER = 5,
		QB_TICKET = 6,
	}
}
