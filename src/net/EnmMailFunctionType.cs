namespace net
{
	/// <summary>
	/// NONE is 0, so a default value means no function.
	/// </summary>
	public enum EnmMailFunctionType
	{
		ENM_MAIL_FUNCTION_NONE = 0,
		ENM_MAIL_FUNCTION_FAMILY_RECRUIT_ASK = 1,
		ENM_MAIL_FUNCTION_FRIEND_ADD_ASK = 2,
	}
}
