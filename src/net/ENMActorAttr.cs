namespace net
{
	public enum ENMActorAttr
	{
		ENM_Attr_ID = 0,
	}
}
