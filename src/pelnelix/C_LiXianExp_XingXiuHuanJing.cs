/*
 * Holds a Level, a MoneyType byte and a MoneyNum, loaded from binary data. The byte-array load
 * wraps the array for the buffer load, which reads an unsigned 32-bit Level, one unsigned byte and
 * an unsigned 32-bit MoneyNum, in that order.
 */
namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    public class C_LiXianExp_XingXiuHuanJing : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public C_LiXianExp_XingXiuHuanJing ()
        {
        }

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public uint Level;
		public byte MoneyType;
		public uint MoneyNum;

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
			// This is called on the caller's buffer, which is passed by ref, before any field is
			// read.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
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


			// A one-byte read sits between two 32-bit ones, so changing MoneyType's read width
			// would shift MoneyNum onto the wrong bytes.
			iRet = srcBuf.readUInt8(ref this.MoneyType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// If this read fails, Level and MoneyType already hold new values while MoneyNum keeps
			// its previous one.
			iRet = srcBuf.readUInt32(ref this.MoneyNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
			return iRet;
		}
    }

}
