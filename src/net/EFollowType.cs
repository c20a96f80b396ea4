namespace net
{
	/// <summary>
	/// Sole member is 0, so an unassigned field of this type already equals it.
	/// </summary>
	public enum EFollowType
	{
		EFOLLOWTYPE_NPCID = 0,
	}
}
