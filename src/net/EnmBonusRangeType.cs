/*
 * Range codes 1 to 3, so a default zero value names no member.
 */
namespace net
{
	public enum EnmBonusRangeType
	{
		ENM_BONUS_RANGE_FAMILY = 1,
		ENM_BONUS_RANGE_CUR_COUNTRY = 2,
		ENM_BONUS_RANGE_ALLY_COUNTRY = 3,
	}
}
