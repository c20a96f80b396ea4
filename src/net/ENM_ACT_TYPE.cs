namespace net
{
	/// <summary>
	/// LEVEL is 0 and the default; RECHARGE is 1.
	/// </summary>
	public enum ENM_ACT_TYPE
	{
		ENM_ACT_BENE_LEVEL = 0,
		ENM_ACT_BENE_RECHARGE = 1,
	}
}
