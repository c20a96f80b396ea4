/*
 * Award states where NONE is 0, REACH is 1 and RECEIVED is 2.
 */
namespace net
{
	public enum EnmBenefitAwardStatus
	{
		ENM_BENEFIT_AWARD_STATUS_NONE = 0,
		ENM_BENEFIT_AWARD_STATUS_REACH = 1,
		ENM_BENEFIT_AWARD_STATUS_RECEIVED = 2,
	}
}
