namespace net
{
	/// <summary>
	/// Only member is 1, leaving the default 0 unnamed.
	/// </summary>
	public enum ENMVoiceRoomMicStatus
	{
		ENM_VOICE_ROOM_MIC_STATUS_CLOSE = 1,
	}
}
