namespace net
{
	public enum EnmAttrType
	{
		ENM_ATTR_TYPE_COUNTRY_ID = 0,
		ENM_ATTR_TYPE_ISEMPEROR = 1,
		ENM_ATTR_TYPE_NAME = 2,
	}
}
