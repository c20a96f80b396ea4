namespace net
{
	public enum EnmAttrDef
	{
		ATTR_ID = 0,
	}
}
