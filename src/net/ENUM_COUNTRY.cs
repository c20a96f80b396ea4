namespace net
{
	/// <summary>
	/// Only member is 0, the zero default of this enum.
	/// </summary>
	public enum ENUM_COUNTRY
	{
		ENUM_COUNTRY_SILVER = 0,
	}
}
