namespace net
{
	/// <summary>
	/// Differs from EnmPopType only in letter case; each has a single member at 0.
	/// </summary>
	public enum ENMPopType
	{
		ENMPopType_VAL_RIDE_LIST = 0,
	}
	public enum EnmPopType
	{
		ENMPopType_VAL_RIDE_Detail = 0,
	}
}
