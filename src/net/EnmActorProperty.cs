namespace net
{
	public enum EnmActorProperty
	{
		ACTOR_PROP_LEVEL = 0,
		ACTOR_PROP_KUAFU_IN_BATTLE = 1,
		ACTOR_PROP_WEDDING_STATUS = 2,
		PriviledgedTitleSpecial = 3,
		PriviledgedTitleNormal = 4,
	}
}
