namespace net
{
	public enum KFJ_BATTLE_STATE
	{
		/// <summary>
		/// Zero, so an unset field of this enum reads as this member.
		/// </summary>
		KFJ_BATTLE_STATE_ADVANCE = 0,
	}
}
