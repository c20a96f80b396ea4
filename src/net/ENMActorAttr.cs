namespace net
{
	/// <summary>
	/// Value tracks MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID, as do EnmActorProp,
	/// EnmAttrDef and EnmPropID.
	/// </summary>
	public enum ENMActorAttr
	{
		ENM_Attr_ID = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID,
	}
}
