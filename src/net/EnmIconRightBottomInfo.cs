namespace net
{
	/// <summary>
	/// Only member is 0, so the default already names it.
	/// </summary>
	public enum EnmIconRightBottomInfo
	{
		PROPS_NUM_ONLY_GREATER_THAN_ONE = 0,
	}
}
