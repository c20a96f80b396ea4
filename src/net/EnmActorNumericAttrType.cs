namespace net
{
	/// <summary>
	/// Value follows ACTOR_BASE_ATTR_INT_LEVEL, as EnmPlayerAttr and EnmPropertyType do.
	/// </summary>
	public enum EnmActorNumericAttrType
	{
		ENM_Attr_Level = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL,
	}
}
