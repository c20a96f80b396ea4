namespace net
{
	/// <summary>
	/// Only member is 0, the default of any unset field.
	/// </summary>
	public enum EnmBackflowActStatus
	{
		ENM_BACKFLOW_ACT_INACTIVE = 0,
	}
}
