namespace net
{
	public enum EnumActorAttributeType
	{
		ROLE_ATT_LEVEL = 0,
	}
}
