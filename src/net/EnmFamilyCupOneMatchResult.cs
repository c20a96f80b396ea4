namespace net
{
	/// <summary>
	/// Starts at 1; a zero default is not WIN, LOSE or BYE.
	/// </summary>
	public enum EnmFamilyCupOneMatchResult
	{
		ENM_FAMILY_CUP_ONE_MATCH_RESULT_WIN = 1,
		ENM_FAMILY_CUP_ONE_MATCH_RESULT_LOSE = 2,
		ENM_FAMILY_CUP_ONE_MATCH_RESULT_BYE = 3,
	}
}
