namespace net
{
	/// <summary>
	/// Compiles only while CyteTia.LocalProperty.Level is a constant convertible to int.
	/// </summary>
	public static class EnumActorAttributeType
	{
		public const int ROLE_ATT_LEVEL = CyteTia.LocalProperty.Level;
	}
}
