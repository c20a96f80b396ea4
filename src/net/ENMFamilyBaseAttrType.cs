namespace net
{
	public enum ENMFamilyBaseAttrType
	{
		TreasuryMoneyNumber = 0,
	}
}
