/*
 * SGZ battle states numbered in order, from INIT at 0 to END at 3.
 */
namespace net
{
	public enum EnmBattleSGZStatus
	{
		ENM_BATTLE_SGZ_STATUS_INIT = 0,
		ENM_BATTLE_SGZ_STATUS_PREPARE = 1,
		ENM_BATTLE_SGZ_STATUS_START = 2,
		ENM_BATTLE_SGZ_STATUS_END = 3,
	}
}
