namespace net
{
	/// <summary>
	/// GOLD is 0, so an unset pay type reads as GOLD.
	/// </summary>
	public enum ENMMixedPayType
	{
		ENM_MIXED_PAY_TYPE_GOLD = 0,
		ENM_MIXED_PAY_TYPE_SILVER = 1,
	}
}
