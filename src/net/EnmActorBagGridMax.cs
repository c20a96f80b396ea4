namespace net
{
	/// <summary>
	/// Sole member 0 is the default of this type.
	/// </summary>
	public enum EnmActorBagGridMax
	{
		BAG_EQUIP_GRID_RING2 = 0,
	}
}
