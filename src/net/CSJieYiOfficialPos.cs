namespace net
{
	/// <summary>
	/// Each member has an explicit value, so reordering the members does not change either number.
	/// </summary>
	public enum CSJieYiOfficialPos
	{
		CS_JIEYI_POS_SECOND = 0,
		CS_JIEYI_POS_CHIEF = 1,
	}
}
