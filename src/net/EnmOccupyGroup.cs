namespace net
{
	/// <summary>
	/// Only member is 0 and equals the default value.
	/// </summary>
	public enum EnmOccupyGroup
	{
		OCCUPY_GROUP_ENEMY = 0,
	}
}
