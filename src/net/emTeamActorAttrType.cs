namespace net
{
	public enum emTeamActorAttrType
	{
		ENABT_LEVEL = 0,
		ENABT_BIND_DIAMOND = 1,
		ENABT_DIAMOND = 2,
		ENABT_TEAM_HONEY = 3,
		ENABT_MONEY = 4,
		ENABT_BINDMONEY = 5,
	}
}
