namespace net
{
	/// <summary>
	/// RoleID shares the ROLEID constant with ENMActorAttr, EnmActorProp and EnmAttrDef.
	/// </summary>
	public enum EnmPropID
	{
		RoleID = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID,
	}
}
