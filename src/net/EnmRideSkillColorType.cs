namespace net
{
	/// <summary>
	/// White is 0 and therefore the default color type.
	/// </summary>
	public enum EnmRideSkillColorType
	{
		White = 0,
	}
}
