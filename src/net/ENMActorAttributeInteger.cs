namespace net
{
	/// <summary>
	/// No cast here, so the macro constant must stay an int-compatible compile-time value.
	/// </summary>
	public enum ENMActorAttributeInteger
	{
		ENM_ActorAttributeInteger_HeroID = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_CHARACTER_TYPE,
	}
}
