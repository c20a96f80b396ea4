/*
 * UI states with INIT at 0, then OUTGATE_HP_50 at 1 and OUTGATE_KILLED at 2.
 */
namespace net
{
	public enum EnmCSSGZBattleUIStatus
	{
		ENM_CS_BATTLE_SGZ_STATUS_INIT = 0,
		ENM_CS_BATTLE_SGZ_STATUS_OUTGATE_HP_50 = 1,
		ENM_CS_BATTLE_SGZ_STATUS_OUTGATE_KILLED = 2,
	}
}
