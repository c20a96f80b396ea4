namespace net
{
	/// <summary>
	/// DOUBLE is 0, so a default dissolve type is DOUBLE.
	/// </summary>
	public enum EnmDissolveEngageType
	{
		ENM_DISSOLVE_ENGAGE_TYPE_DOUBLE = 0,
		ENM_DISSOLVE_ENGAGE_TYPE_SINGLE = 1,
	}
}
