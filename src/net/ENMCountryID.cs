namespace net
{
	/// <summary>
	/// Begin 1 to End 6 spans CID_1 to CID_5 when End is excluded; 7, 10 and 11 lie outside that
	/// range.
	/// </summary>
	public enum ENMCountryID
	{
		ENM_CountryID_No = 7,
		ENM_CID_5 = 5,
		ENM_CID_4 = 4,
		ENM_CID_2 = 2,
		ENM_CID_1 = 1,
		ENM_CID_3 = 3,
		ENM_CID_ZHONGLIQU = 10,
		ENM_CID_INVALID = 0,
		ENM_CID_MAX = 6,
		ENM_CountryID_Begin = ENM_CID_1,
		ENM_CountryID_End = ENM_CID_MAX,
		ENM_COUNTRY_NONE = 11,
		ENM_CountryID_None = ENM_CID_INVALID,
		ENM_CountryID_Max = ENM_CID_MAX,
		ENM_CountryID_Liang = ENM_CID_1,
	}
}
