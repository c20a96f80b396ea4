namespace net
{
	/// <summary>
	/// A const, so callers compile the 0 in and must be rebuilt if it changes.
	/// </summary>
	public static class EnmItemPlace
	{
		public const int ITEM_PLACE_PWORLD_AWARD_ID = 0;
	}
}
