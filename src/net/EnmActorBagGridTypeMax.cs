namespace net
{
	/// <summary>
	/// Two members, 0 and 1; BAG_WING_GRID_WEAPON is the default.
	/// </summary>
	public enum EnmActorBagGridTypeMax
	{
		BAG_WING_GRID_WEAPON = 0,
		BAG_WING_GRID_RING2 = 1,
	}
}
