namespace net
{
	public enum EnmActorProp
	{
		ACTOR_PROP_ROLE_ID = 0,
	}
}
