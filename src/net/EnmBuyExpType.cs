/*
 * FREE, SILVER and GOLD are 0 to 2, and MAX, at 3, equals their count.
 */
namespace net
{
	public enum EnmBuyExpType
	{
		ENM_BUY_EXP_TYPE_FREE = 0,
		ENM_BUY_EXP_TYPE_SILVER = 1,
		ENM_BUY_EXP_TYPE_GOLD = 2,
		ENM_BUY_EXP_TYPE_MAX = 3,
	}
}
