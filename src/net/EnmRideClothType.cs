namespace net
{
	/// <summary>
	/// Sole member FullClothes is 0, the default.
	/// </summary>
	public enum EnmRideClothType
	{
		FullClothes = 0,
	}
}
