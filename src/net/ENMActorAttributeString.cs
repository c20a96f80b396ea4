namespace net
{
	/// <summary>
	/// Same source constant as ENMActorPlayerStringAttributeType, so the two convert by int cast.
	/// </summary>
	public enum ENMActorAttributeString
	{
		ENM_ActorAttributeString_NickName = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ROLE_NAME,
	}
}
