namespace net
{
	public enum AttrDefine
	{
		/// <summary>
		/// Takes its value from the shared macro, so both stay the same number.
		/// </summary>
		ATTR_BIND_SILVER = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_BIND_SILVER,
	}
}
