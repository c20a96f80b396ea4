/*
 * Holds an ID and a Value, both signed 32-bit, and fills them from binary data. The byte-array
 * load wraps the array in a TdrReadBuf and hands it to the buffer load, which reads ID and then
 * Value in that order.
 */
namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    public class AttrNode : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public AttrNode ()
        {
        }

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int ID;
		public int Value;

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// The array is refused before any read if it is null, if it is empty, or if size is
			// larger than its length (for example, size 12 against an 8-byte array).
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
			// A cutVer of 0, or any value above CURRVERSION, becomes CURRVERSION, so with both
			// constants at 1 every call reads as version 1.
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.ID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.Value);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
			return iRet;
		}
    }

}
