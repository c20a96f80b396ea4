/*
 * Two completion codes, where FREE is 0, the default, and PAY is 1.
 */
namespace net
{
	public enum EnmBuyExpCompleteType
	{
		ENM_BUY_EXP_COMPLETE_TYPE_FREE = 0,
		ENM_BUY_EXP_COMPLETE_TYPE_PAY = 1,
	}
}
