namespace net
{
	/// <summary>
	/// Status codes for NPCs; only the broken state is defined.
	/// </summary>
	public enum NPCStatusType
	{
		ENUM_NPC_STATUS_BROKEN = 0,
	}
}
