/*
 * Battle states numbered in order, from INIT at 0 to END at 3.
 */
namespace net
{
	public enum EnmBattle3v3Status
	{
		ENM_BATTLE_3V3_STATUS_INIT = 0,
		ENM_BATTLE_3V3_STATUS_PREPARE = 1,
		ENM_BATTLE_3V3_STATUS_START = 2,
		ENM_BATTLE_3V3_STATUS_END = 3,
	}
}
