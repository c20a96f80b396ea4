/*
 * Holds a Level, an ItemID and an ItemNum, all unsigned 32-bit, and loads them from binary data.
 * The byte-array load checks and wraps the array and calls the buffer load, which reads the three
 * values in that order and stops at the first error.
 */
namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    public class C_LiXianExp_ShiLianTa : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public C_LiXianExp_ShiLianTa ()
        {
        }

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public uint Level;
		public uint ItemID;
		public uint ItemNum;

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// When the array is null, empty or shorter than size, this returns
			// TDR_ERR_INVALID_BUFFER_PARAMETER without touching usedSize. Otherwise usedSize comes
			// from the TdrReadBuf after reading.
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
			// A cutVer of 0 or above 1 becomes 1, so callers passing 0 get the current layout.
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt32(ref this.Level);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref this.ItemID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref this.ItemNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
			return iRet;
		}
    }

}
