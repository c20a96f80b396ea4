namespace net
{
	/// <summary>
	/// Only member, 0, which equals the default of this enum.
	/// </summary>
	public enum ENMFunctionOpen
	{
		ENM_FO_RestMode = 0,
	}
}
