namespace net
{
	public enum EnmPropsBindAttr
	{
		bit_AutoBind = 0,
	}
}
