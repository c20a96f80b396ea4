/*
 * Holds a pair of signed 32-bit values, iWarType and iRelatedPworldID, and loads them from binary
 * data. The byte-array entry wraps the array in a TdrReadBuf, and the buffer load reads the two
 * fields in order.
 */
namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    public class CKuaFuWarBattleConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public CKuaFuWarBattleConf ()
        {
        }

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iWarType;
		public int iRelatedPworldID;

		/// <summary>
		/// Returns no error without touching any field, so values left from an earlier load are not
		/// cleared.
		/// </summary>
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
			// With BASEVERSION and CURRVERSION both 1, cutVer is always 1 by this point (0 and 7
			// both become 1), so this return is not reached.
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iWarType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iRelatedPworldID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
			return iRet;
		}
    }

}
