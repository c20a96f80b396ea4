namespace net
{
	/// <summary>
	/// Uses ROLEID, the same value as ENMActorAttr and EnmPropID.
	/// </summary>
	public enum EnmAttrDef
	{
		ATTR_ID = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID,
	}
}
