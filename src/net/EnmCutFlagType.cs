namespace net
{
	/// <summary>
	/// Declares no members, so every value, default 0 included, is unnamed.
	/// </summary>
	public enum EnmCutFlagType
	{
	}
}
