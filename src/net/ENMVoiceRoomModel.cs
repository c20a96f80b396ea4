namespace net
{
	/// <summary>
	/// FREEDOM is 0, so an unset model field reads as FREEDOM.
	/// </summary>
	public enum ENMVoiceRoomModel
	{
		ENM_VOICE_ROOM_MODEL_FREEDOM = 0,
		ENM_VOICE_ROOM_MODEL_COMMANDER = 1,
	}
}
