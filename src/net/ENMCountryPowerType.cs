namespace net
{
	/// <summary>
	/// Attack is 0, so it is the default power type.
	/// </summary>
	public enum ENMCountryPowerType
	{
		ENM_PowerType_Attack = 0,
		ENM_PowerType_Defence = 1,
	}
}
