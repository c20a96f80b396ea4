namespace net
{
	public enum ENMActorPlayerStringAttributeType
	{
		MORE_STR_ATTR_NICKNAME = 0,
	}
}
