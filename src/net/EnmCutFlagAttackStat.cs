namespace net
{
	/// <summary>
	/// ATTACK is 0 and the default; DEFEND is 1.
	/// </summary>
	public enum EnmCutFlagAttackStat
	{
		ENM_CUT_FLAG_STAT_ATTACK = 0,
		ENM_CUT_FLAG_STAT_DEFEND = 1,
	}
}
