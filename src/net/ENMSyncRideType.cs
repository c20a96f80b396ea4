namespace net
{
	/// <summary>
	/// Starts at 1; a zero default matches neither COVER nor ADD.
	/// </summary>
	public enum ENMSyncRideType
	{
		ENM_SYNC_RIDE_COVER_TYPE = 1,
		ENM_SYNC_RIDE_ADD_TYPE = 2,
	}
}
