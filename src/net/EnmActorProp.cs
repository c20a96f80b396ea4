namespace net
{
	/// <summary>
	/// Same ROLEID constant as ENMActorAttr, EnmAttrDef and EnmPropID.
	/// </summary>
	public enum EnmActorProp
	{
		ACTOR_PROP_ROLE_ID = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID,
	}
}
