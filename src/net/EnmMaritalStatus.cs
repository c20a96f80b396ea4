namespace net
{
	/// <summary>
	/// ENGAGED is 1 and MARRIED 2, though declared in reverse; NONE is 0.
	/// </summary>
	public enum EnmMaritalStatus
	{
		ENM_MARITAL_STATUS_NONE = 0,
		ENM_MARITAL_STATUS_MARRIED = 2,
		ENM_MARITAL_STATUS_ENGAGED = 1,
	}
}
