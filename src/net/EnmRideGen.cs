namespace net
{
	/// <summary>
	/// Only member is 1, so the default 0 has no name.
	/// </summary>
	public enum EnmRideGen
	{
		Enm_Ride_Gen_1 = 1,
	}
}
