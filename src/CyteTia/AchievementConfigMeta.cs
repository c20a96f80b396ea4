namespace CyteTia
{
	using tsf4g_tdr_csharp = net;
	/// <summary>
	/// One achievement config record of BinFile/Achievement/AchievementConfig.bin.
	/// </summary>
	public class AchievementConfigMeta : tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public uint ID;

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			// A cutVer of 0, or one above CURRVERSION, is read as the current version; for
			// example, 5 becomes 1.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			// A version below BASEVERSION is rejected before any field is read.
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			return srcBuf.readUInt32(ref ID);
		}
	}
}
