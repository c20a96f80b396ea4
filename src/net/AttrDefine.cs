namespace net
{
	public enum AttrDefine
	{
		ATTR_BIND_SILVER = 0,
	}
}
