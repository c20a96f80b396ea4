namespace net
{
	/// <summary>
	/// CrossRealm is 0, so it is what default(ENMExistMode) returns.
	/// </summary>
	public enum ENMExistMode
	{
		CrossRealm = 0,
	}
}
