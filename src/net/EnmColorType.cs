namespace net
{
	/// <summary>
	/// Values 0 to 4 in order; COLOR_PURPLE is the default.
	/// </summary>
	public enum EnmColorType
	{
		COLOR_PURPLE = 0,
		COLOR_ORANGE = 1,
		COLOR_GREEN = 2,
		COLOR_SPE = 3,
		ENM_ITEM_COLOR_TYPE_R = 4,
	}
}
