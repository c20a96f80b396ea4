namespace net
{
	/// <summary>
	/// Values 0 to 4 in order; emJobType_ZaoWuShi is the default.
	/// </summary>
	public enum ENM_JobType
	{
		emJobType_ZaoWuShi = 0,
		emJobType_ForceWarrior = 1,
		emJobType_WuLingShi = 2,
		emJobType_Sage = 3,
		emJobType_XianJian = 4,
	}
}
