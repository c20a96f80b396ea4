namespace net
{
	public enum MessageID
	{
		ID_CSReqNotifyInvadeCommand = 0,
	}
}
