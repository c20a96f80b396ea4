namespace net
{
	/// <summary>
	/// Sole member WEAR_PACK_ARMS is 0, the default.
	/// </summary>
	public enum EnmWearPack
	{
		WEAR_PACK_ARMS = 0,
	}
}
