namespace net
{
	/// <summary>
	/// ACCEPT is 0 and REFUSE is 1, matching EnmAnswerRecruit's values.
	/// </summary>
	public enum EnmAnswerJoinFamily
	{
		ENM_ANSWER_JOIN_FAMILY_ACCEPT = 0,
		ENM_ANSWER_JOIN_FAMILY_REFUSE = 1,
	}
}
