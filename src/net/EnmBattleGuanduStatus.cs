/*
 * Guandu battle states numbered in order, from INIT at 0 to END at 3.
 */
namespace net
{
	public enum EnmBattleGuanduStatus
	{
		ENM_BATTLE_GUANDU_STATUS_INIT = 0,
		ENM_BATTLE_GUANDU_STATUS_PREPARE = 1,
		ENM_BATTLE_GUANDU_STATUS_START = 2,
		ENM_BATTLE_GUANDU_STATUS_END = 3,
	}
}
