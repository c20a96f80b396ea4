namespace net
{
	/// <summary>
	/// Shares ACTOR_BASE_ATTR_STR_ROLE_NAME with ENMActorAttributeString; changing the constant
	/// moves both.
	/// </summary>
	public enum ENMActorPlayerStringAttributeType
	{
		MORE_STR_ATTR_NICKNAME = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ROLE_NAME,
	}
}
