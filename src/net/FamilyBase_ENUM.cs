namespace net
{
	public enum FamilyBase_ENUM
	{
		/// <summary>
		/// Members take their values from ENMFamilyBaseAttr, so they follow that enum if its
		/// numbers change.
		/// </summary>
		Familybase_enum_attrtype_fETreasuryMoney = (int)ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_TREASURY_MONEY,
		Familybase_enum_attrtype_fEFamilyFund = (int)ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_FAMILY_FUND,
	}
}
