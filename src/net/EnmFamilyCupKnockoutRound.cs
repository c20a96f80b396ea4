namespace net
{
	/// <summary>
	/// ROUND1 is 0, so each round number is its value plus one.
	/// </summary>
	public enum EnmFamilyCupKnockoutRound
	{
		ENM_FAMILY_CUP_KNOCKOUT_ROUND1 = 0,
		ENM_FAMILY_CUP_KNOCKOUT_ROUND2 = 1,
		ENM_FAMILY_CUP_KNOCKOUT_ROUND3 = 2,
	}
}
