namespace net
{
	/// <summary>
	/// Five values, 0 to 4; BIND_STATUS_NONE is the default.
	/// </summary>
	public enum EnmBindStatus
	{
		BIND_STATUS_NONE = 0,
		NoBind = 1,
		IsBind = 2,
		BIND = 3,
		UNBIND = 4,
	}
}
