namespace net
{
	/// <summary>
	/// Single member at 0, matching the zero default of an uninitialised field.
	/// </summary>
	public enum ENMBigmapKingIconType
	{
		ENMBigmapKingIcon_TEXT = 0,
	}
}
