namespace net
{
	/// <summary>
	/// Ready is 0, so a default state reads as Ready.
	/// </summary>
	public enum EnmState
	{
		Ready = 0,
		NotReady = 1,
	}
}
