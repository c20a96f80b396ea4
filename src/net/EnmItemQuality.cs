namespace net
{
	/// <summary>
	/// Only member is 0, equal to an unset field.
	/// </summary>
	public enum EnmItemQuality
	{
		ITEM_QUALITY_FOUR = 0,
	}
}
