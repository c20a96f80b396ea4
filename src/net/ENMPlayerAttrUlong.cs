namespace net
{
	public enum ENMPlayerAttrUlong
	{
		PLAYER_ACTOR_ULONG_INSTANCE_ID = 1220,
	}
}
