namespace net
{
	public enum ChannelID
	{
		CHANNEL_ID_NONE = 0,
	}
}
