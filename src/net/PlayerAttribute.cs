namespace net
{
	public enum PlayerAttribute
	{
		PA_COUNTRY = 0,
	}
}
