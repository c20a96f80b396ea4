namespace net
{
	/// <summary>
	/// Only member is 0, which an unset field already holds.
	/// </summary>
	public enum EnmRideGridType
	{
		RIDE_GRID_CLOTH = 0,
	}
}
