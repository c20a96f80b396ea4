namespace net
{
	/// <summary>
	/// Sole member NONE is 0, the default.
	/// </summary>
	public enum EnmNanmanCountry
	{
		ENM_NANMAN_COUNTRY_NONE = 0,
	}
}
