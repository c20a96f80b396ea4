namespace net
{
	/// <summary>
	/// Takes ACTOR_BASE_ATTR_BYTE_GENDER's value; the enum itself stays int-sized.
	/// </summary>
	public enum ENMCreature
	{
		ENMCreature_Gender = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_GENDER,
	}
}
