namespace net
{
	/// <summary>
	/// Value follows ACTOR_BASE_ATTR_BYTE_COUNTRY but is stored as int, whatever the constant's
	/// type.
	/// </summary>
	public enum ENMPlayerAttri
	{
		ENMPlayerAttri_Country = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY,
	}
}
