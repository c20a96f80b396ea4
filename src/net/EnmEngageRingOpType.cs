namespace net
{
	/// <summary>
	/// PUT_IN is 0 and the default; TAKE_OUT is 1.
	/// </summary>
	public enum EnmEngageRingOpType
	{
		ENM_ENGAGE_RING_OP_PUT_IN = 0,
		ENM_ENGAGE_RING_OP_TAKE_OUT = 1,
	}
}
