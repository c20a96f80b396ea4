namespace net
{
	/// <summary>
	/// Starts at 1, so the default 0 names no rank type.
	/// </summary>
	public enum ENMMilitaryRankType
	{
		ENM_MILITARY_RANK_TYPE_FAMILY = 1,
		ENM_MILITARY_RANK_TYPE_COMBAT_POWER = 2,
	}
}
