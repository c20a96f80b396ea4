namespace net
{
	/// <summary>
	/// BOTH equals ATTR plus VIEW (2 + 1 = 3); zero matches no member.
	/// </summary>
	public enum EnmActivateTitleType
	{
		ENM_ACTIVATE_TITLE_BOTH = 3,
		ENM_ACTIVATE_TITLE_ATTR = 2,
		ENM_ACTIVATE_TITLE_VIEW = 1,
	}
}
