namespace net
{
	public enum ENMAllAttrIDEx
	{
		ENM_ATTRIBUTE_EX_COUNTRY_ID = 0,
	}
}
