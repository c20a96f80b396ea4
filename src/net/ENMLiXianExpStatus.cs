namespace net
{
	/// <summary>
	/// Sole member 0 equals the zero default.
	/// </summary>
	public enum ENMLiXianExpStatus
	{
		ENM_LIXIAN_EXP_STATUS_GET = 0,
	}
}
