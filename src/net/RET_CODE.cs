namespace net
{
	public enum RET_CODE
	{
		/// <summary>
		/// The failure value is 0 and success is 1, so a default or zero-initialised code reads as
		/// ENMRET_GOLD_NOT_ENOUGH.
		/// </summary>
		ENMRET_GOLD_NOT_ENOUGH = 0,
		ENMRET_SVR_SUCC = 1,
	}
}
