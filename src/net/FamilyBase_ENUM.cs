namespace net
{
	public enum FamilyBase_ENUM
	{
		Familybase_enum_attrtype_fETreasuryMoney = 0,
		Familybase_enum_attrtype_fEFamilyFund = 1,
	}
}
