namespace net
{
	public enum EnmPropertyType
	{
		Level = 0,
	}
}
