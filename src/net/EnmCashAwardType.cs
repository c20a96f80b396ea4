/*
 * Two award kinds at 1 and 2, so a zero value matches neither member.
 */
namespace net
{
	public enum EnmCashAwardType
	{
		ENM_CASH_AWARD_TYPE_QB = 1,
		ENM_CASH_AWARD_TYPE_QB_TICKET = 2,
	}
}
