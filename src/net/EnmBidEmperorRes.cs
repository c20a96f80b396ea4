namespace net
{
	/// <summary>
	/// SUCCESS is 0, so a zero-initialised result reads as success.
	/// </summary>
	public enum EnmBidEmperorRes
	{
		ENMERP_RES_SUCCESS = 0,
	}
}
