namespace net
{
	public enum EnmMapStat
	{
		EnmMapStat_Close = 0,
	}
}
