namespace net
{
	/// <summary>
	/// NONE is 0 and ENMWCT_NONE is 4; they are different values.
	/// </summary>
	public enum ENMWarCommandType
	{
		ENM_WAR_COMMAND_ATTACK = 1,
		ENM_WAR_COMMAND_GATHER = 2,
		ENM_WAR_COMMAND_DEFENCE = 3,
		ENM_WAR_COMMAND_NONE = 0,
		ENMWCT_NONE = 4,
	}
}
