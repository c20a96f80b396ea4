/*
 * Holds battle base settings, with a CWarBattleCampMarkConf nested between WarType and three
 * signed 32-bit flags, and loads them from binary data. The buffer load reads WarType, then has
 * the nested object read its own five fields from the same TdrReadBuf, then reads the remaining
 * three. The nested record therefore sits inline in the byte stream.
 */
namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    public class CWarBattleBaseConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public CWarBattleBaseConf ()
        {
			// The nested object is created here because load calls CampMarkConf.load without a
			// null check; if it is replaced with null, load throws.
			this.CampMarkConf = new CWarBattleCampMarkConf();
        }

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int WarType;
		public CWarBattleCampMarkConf CampMarkConf;
		public int ShowSvrName;
		public int TitleShield;
		public int FamilyNameShield;

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf stBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref stBuf, cutVer);
			usedSize = stBuf.getUsedSize();
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.WarType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// cutVer is passed on after clamping. The nested load clamps it again and calls
			// disableEndian on the same buffer before its own reads.
			iRet = this.CampMarkConf.load( ref srcBuf, cutVer );
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// These fields are read only after the nested load succeeds, so a failure there leaves
			// all three untouched.
			iRet = srcBuf.readInt32(ref this.ShowSvrName);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.TitleShield);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.FamilyNameShield);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
			return iRet;
		}
    }

}
