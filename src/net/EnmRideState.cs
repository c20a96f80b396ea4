namespace net
{
	/// <summary>
	/// Busy is 0 and the default; NoBusy is 1 and BREEDING 2.
	/// </summary>
	public enum EnmRideState
	{
		Enm_Ride_State_Busy = 0,
		Enm_Ride_State_NoBusy = 1,
		ENM_RIDE_STATE_BREEDING = 2,
	}
}
