namespace net
{
	public enum EnmActorNumericAttrType
	{
		ENM_Attr_Level = 0,
	}
}
