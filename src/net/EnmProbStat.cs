namespace net
{
	/// <summary>
	/// Normal is 0, AtBreed 1 and Battle 2; Normal is the default.
	/// </summary>
	public enum EnmProbStat
	{
		Enm_Prob_Normal = 0,
		Enm_Prob_AtBreed = 1,
		Enm_Prob_Battle = 2,
	}
}
