namespace net
{
	/// <summary>
	/// Level follows ACTOR_BASE_ATTR_INT_LEVEL, like EnmActorNumericAttrType.
	/// </summary>
	public enum EnmPropertyType
	{
		Level = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL,
	}
}
