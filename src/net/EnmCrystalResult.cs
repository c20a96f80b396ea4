namespace net
{
	/// <summary>
	/// Ok is 0, so a fresh result field already reads as Enm_Crystal_Ok.
	/// </summary>
	public enum EnmCrystalResult
	{
		Enm_Crystal_Ok = 0,
	}
}
