namespace net
{
	/// <summary>
	/// Channel constants. CHANNEL_ID_NONE is the platform enum's None value.
	/// </summary>
	public static class ChannelID
	{
		public const Apollo.ApolloPlatform CHANNEL_ID_NONE = Apollo.ApolloPlatform.None;
	}
}
