namespace net
{
	public enum ENMRideStatus
	{
		ENM_Ride_Ins = 1, // riding: the state status the first commit's ERideState calls Mounted; 0 is no state
	}
}
