namespace net
{
	public enum PlayerAttribute
	{
		PA_COUNTRY = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY,
	}
}
