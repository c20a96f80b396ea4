namespace net
{
	/// <summary>
	/// SUCCESS is 0, so zero-initialised results read as success.
	/// </summary>
	public enum EnmExchangeItemResultID
	{
		EXCHANGE_ERR_SUCCESS = 0,
	}
}
