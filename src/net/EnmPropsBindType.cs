namespace net
{
	public enum EnmPropsBindType
	{
		EPBT_Unbind = 0,
		EPBT_KingBind = 1,
	}
}
