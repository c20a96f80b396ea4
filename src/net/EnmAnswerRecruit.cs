namespace net
{
	/// <summary>
	/// REFUSE (1) is declared before ACCEPT (0); ACCEPT is the default.
	/// </summary>
	public enum EnmAnswerRecruit
	{
		ENM_ANSWER_RECRUIT_REFUSE = 1,
		ENM_ANSWER_RECRUIT_ACCEPT = 0,
	}
}
