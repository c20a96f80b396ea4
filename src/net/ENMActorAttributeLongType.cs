namespace net
{
	public enum ENMActorAttributeLongType
	{
		MORE_ATTR_SILVER = 0,
		MORE_ATTR_BIND_SILVER = 1,
	}
}
