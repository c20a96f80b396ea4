namespace net
{
	/// <summary>
	/// Sole member is 0, the default value of this type.
	/// </summary>
	public enum ENM_CLIENT_DIALOG_ANSWER
	{
		ENM_CLIENT_DIALOG_ANSWER_OP3 = 0,
	}
}
