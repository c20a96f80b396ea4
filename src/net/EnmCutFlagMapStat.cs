namespace net
{
	/// <summary>
	/// Values 0 to 3 in declaration order; CAN_APPLY is the default.
	/// </summary>
	public enum EnmCutFlagMapStat
	{
		ENM_CUT_FLAG_CAN_APPLY = 0,
		ENM_CUT_FLAG_CUTTING = 1,
		ENM_CUT_FLAG_OCCUPY = 2,
		ENM_CUT_FLAG_DEFEND_SUCC = 3,
	}
}
