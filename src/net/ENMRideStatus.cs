namespace net
{
	public enum ENMRideStatus
	{
		ENM_Ride_Ins = 0,
	}
}
