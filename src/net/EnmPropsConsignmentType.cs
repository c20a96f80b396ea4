namespace net
{
	/// <summary>
	/// Only member CANNOT is 0, the default of this type.
	/// </summary>
	public enum EnmPropsConsignmentType
	{
		CANNOT = 0,
	}
}
