namespace net
{
	/// <summary>
	/// One member, value 0, which an unset field also holds.
	/// </summary>
	public enum ENMLiXianMoney
	{
		ENM_LIXIAN_MONEY_BULL = 0,
	}
}
