namespace net
{
	/// <summary>
	/// An explicit int cast is required because the source is another enum type.
	/// </summary>
	public enum ENMFamilyBaseAttrType
	{
		TreasuryMoneyNumber = (int)ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_TREASURY_MONEY,
	}
}
