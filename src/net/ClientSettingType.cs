namespace net
{
	/// <summary>
	/// Values are given explicitly, so adding or reordering members keeps 0 and 1 as they are.
	/// </summary>
	public enum ClientSettingType
	{
		CLIENT_SETTING_ANSWER_BIND_SILVER = 0,
		CLIENT_SETTING_ANSWER_EXP = 1,
	}
}
