namespace net
{
	/// <summary>
	/// No members, so every value, including the default 0, is unnamed.
	/// </summary>
	public enum ENMMidasOperType
	{
	}
}
