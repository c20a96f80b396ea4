namespace net
{
	public enum enmOperationActs
	{
		/// <summary>
		/// Numbered 0 to 2; PlayerRank, as 0, is also the default value.
		/// </summary>
		eOperationActs_PlayerRank = 0,
		eOperationActs_OpenService = 1,
		eOperationActs_DailySignin = 2,
	}
}
