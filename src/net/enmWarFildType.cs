namespace net
{
	/// <summary>
	/// Has no members; values come only from 0 or casts from integers.
	/// </summary>
	public enum enmWarFildType
	{
	}
}
