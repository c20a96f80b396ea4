namespace net
{
	public enum enmAttr_Type
	{
		/// <summary>
		/// The value comes from the macro, so it follows any renumbering there.
		/// </summary>
		eArr_RideCloth = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_RIDE_CLOTHES_NO,
	}
}
