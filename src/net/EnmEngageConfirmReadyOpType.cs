namespace net
{
	/// <summary>
	/// CONFIRM_READY is 0, so an unset op type equals it.
	/// </summary>
	public enum EnmEngageConfirmReadyOpType
	{
		ENM_ENGAGE_CONFIRM_READY = 0,
		ENM_ENGAGE_CANCEL_READY = 1,
	}
}
