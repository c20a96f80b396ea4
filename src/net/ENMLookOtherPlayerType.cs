namespace net
{
	/// <summary>
	/// Values start at 1; a zero-valued field matches neither member.
	/// </summary>
	public enum ENMLookOtherPlayerType
	{
		ENM_LOOK_OTHER_PALYER_TYPE_ALL = 1,
		ENM_LOOK_OTHER_PALYER_TYPE_PART_INFO = 2,
	}
}
