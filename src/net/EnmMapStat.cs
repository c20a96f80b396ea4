namespace net
{
	/// <summary>
	/// Close has the same value as CyteTia.ENMMapStat.Normal, so the two compare equal.
	/// </summary>
	public static class EnmMapStat
	{
		public const CyteTia.ENMMapStat EnmMapStat_Close = CyteTia.ENMMapStat.Normal;
	}
}
