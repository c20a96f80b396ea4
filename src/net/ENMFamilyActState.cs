namespace net
{
	/// <summary>
	/// NotStarted is 0, the state an unset field of this type holds.
	/// </summary>
	public enum ENMFamilyActState
	{
		NotStarted = 0,
	}
}
