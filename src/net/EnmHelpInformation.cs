namespace net
{
	/// <summary>
	/// Sole member 0, equal to the default.
	/// </summary>
	public enum EnmHelpInformation
	{
		HP_EMP_JUN_XIAN = 0,
	}
}
