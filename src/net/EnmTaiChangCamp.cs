namespace net
{
	/// <summary>
	/// eCamp_Att is 0 and the default; eCamp_Def is 1.
	/// </summary>
	public enum EnmTaiChangCamp
	{
		eCamp_Att = 0,
		eCamp_Def = 1,
	}
}
