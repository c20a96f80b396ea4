namespace net
{
	public enum EnmPropID
	{
		RoleID = 0,
	}
}
