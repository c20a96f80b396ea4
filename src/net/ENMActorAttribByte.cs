namespace net
{
	public enum ENMActorAttribByte
	{
		ACTOR_BASE_ATTR_BYTE_COUNTRY = 1003,
		ACTOR_BASE_ATTR_BYTE_PK_MODE = 0,
	}
}
