/*
 * Award status codes 0 to 2, with NO holding the default zero value.
 */
namespace net
{
	public enum EnmCashAwardStat
	{
		ENM_CASH_AWARD_STAT_NO = 0,
		ENM_CASH_AWARD_STAT_QB = 1,
		ENM_CASH_AWARD_STAT_QB_TICKET = 2,
	}
}
