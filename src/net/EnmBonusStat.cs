/*
 * Bonus states numbered 1 to 5, so a default zero value names no member.
 */
namespace net
{
	public enum EnmBonusStat
	{
		ENM_BONUS_STAT_NOT_OPEN = 1,
		ENM_BONUS_STAT_OPENED = 2,
		ENM_BONUS_STAT_FINISH = 3,
		ENM_BONUS_STAT_EXPIRE = 4,
		ENM_BONUS_STAT_MINE = 5,
	}
}
