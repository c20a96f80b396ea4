/*
 * Currency codes 0 to 3, with FREE holding the default zero value.
 */
namespace net
{
	public enum EnmBuyExpMoneyType
	{
		ENM_BUY_EXP_MONEY_TYPE_FREE = 0,
		ENM_BUY_EXP_MONEY_TYPE_GOLD = 1,
		ENM_BUY_EXP_MONEY_TYPE_BIND_GOLD = 2,
		ENM_BUY_EXP_MONEY_TYPE_SILVER = 3,
	}
}
