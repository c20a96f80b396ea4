namespace net
{
	/// <summary>
	/// Sole member is 0, matching the default.
	/// </summary>
	public enum EnmRideIsMale
	{
		Enm_Ride_Male = 0,
	}
}
