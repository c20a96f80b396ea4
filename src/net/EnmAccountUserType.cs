namespace net
{
	/// <summary>
	/// NOT_IN_WHITELIST is 0, so a default value reads as not whitelisted.
	/// </summary>
	public enum EnmAccountUserType
	{
		ENM_ACC_USER_TYPE_NOT_IN_WHITELIST = 0,
		ENM_ACC_USER_TYPE_IN_WHITELIST = 1,
		ENM_ACC_USER_TYPE_NORMAL = 2,
	}
}
