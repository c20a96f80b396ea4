namespace net
{
	public enum ENMActorAttribute
	{
		ACTOR_ATTRIBUTE_SEX = 0,
		ACTOR_ATTRIBUTE_COUNTRYID = 1,
		ACTOR_ATTRIBUTE_LEV = 2,
	}
	public enum EnmActorAttribute
	{
		ACTOR_ATTRIBUTE_COUNTRY = 0,
	}
}
