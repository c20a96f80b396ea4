namespace net
{
	/// <summary>
	/// The single member takes its value from CountryBaseAttrValue.AttrValue.Silver.
	/// </summary>
	public enum CountryBase_ENUM
	{
		Countrybase_enum_attrtype_shCountrySilver = (int)CountryBaseAttrValue.AttrValue.Silver,
	}
}
