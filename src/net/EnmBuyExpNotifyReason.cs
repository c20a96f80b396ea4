/*
 * Notify reasons 0 to 4, where OTHER takes the default zero and FIRST_LOGIN the highest value.
 */
namespace net
{
	public enum EnmBuyExpNotifyReason
	{
		ENM_BUY_EXP_NOTIFY_REASON_OTHER = 0,
		ENM_BUY_EXP_NOTIFY_REASON_GET_DATA = 1,
		ENM_BUY_EXP_NOTIFY_REASON_RELEASE = 2,
		ENM_BUY_EXP_NOTIFY_REASON_COMPLETE = 3,
		ENM_BUY_EXP_NOTIFY_REASON_FIRST_LOGIN = 4,
	}
}
