namespace net
{
	/// <summary>
	/// BASE_MONEY is 0 and the default; ANSWER_EXP is 1.
	/// </summary>
	public enum ENMMiscSetting
	{
		ENM_MISCSETTING_BASE_MONEY = 0,
		ENM_MISCSETTING_ANSWER_EXP = 1,
	}
}
