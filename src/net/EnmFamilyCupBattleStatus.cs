namespace net
{
	/// <summary>
	/// Only member COMPLETE is 0, the default value.
	/// </summary>
	public enum EnmFamilyCupBattleStatus
	{
		ENM_FAMILY_CUP_BATTLE_STATUS_COMPLETE = 0,
	}
}
