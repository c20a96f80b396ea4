namespace net
{
	/// <summary>
	/// A result of 0 matches Enm_Rides_Ok, as does an unset field.
	/// </summary>
	public enum EnmRideResult
	{
		Enm_Rides_Ok = 0,
	}
}
