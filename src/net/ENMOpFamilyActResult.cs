namespace net
{
	/// <summary>
	/// Empty enum: any value, even the default 0, maps to no name.
	/// </summary>
	public enum ENMOpFamilyActResult
	{
	}
}
