namespace net
{
	/// <summary>
	/// Sole result is 0, so a zero-initialised result already equals CreateRoleResult_NameUsed.
	/// </summary>
	public enum ENMCreateRoleResult
	{
		CreateRoleResult_NameUsed = 0,
	}
}
