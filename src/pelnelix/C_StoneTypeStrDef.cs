/*
 * Decodes a record made of eight fixed-size text slots: four left entries followed by four right
 * entries, each read by readCString with a limit of 50. The constructor allocates every slot at
 * full length, and load reallocates any slot a caller has made shorter before reading into it. The
 * reads use the same version clamp and stop-on-first-error flow as the other record classes.
 */
namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    public class C_StoneTypeStrDef : tsf4g_tdr_csharp.tsf4g_csharp_interface 
    {
		public byte[][] LeftTypeStr;
		public byte[][] RightTypeStr;
		/// <summary>
		/// Pre-allocates four 50-byte buffers per side so load can read into them directly.
		/// </summary>
		public C_StoneTypeStrDef() 
        {
			LeftTypeStr = new byte[4][];
			for( int i=0; i<4;i++ )
			{
			LeftTypeStr[i] = new byte[50];
			}
			RightTypeStr = new byte[4][];
			for( int i=0; i<4;i++ )
			{
			RightTypeStr[i] = new byte[50];
			}
		}
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// These length constants are the per-slot limit passed to readCString and the minimum
        /// buffer size load enforces.
        /// </summary>
        public static readonly uint LENGTH_LeftTypeStr = 50;
        public static readonly uint LENGTH_RightTypeStr = 50;
        public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public  tsf4g_tdr_csharp.TdrError.ErrorType load (
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if ( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
 
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize =  srcBuf.getUsedSize();
 
            return iRet;
        }
        public  tsf4g_tdr_csharp.TdrError.ErrorType load ( 
            ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf,
            uint cutVer)
        {
            srcBuf.disableEndian();
 
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
 
            if ( (0 == cutVer) || (CURRVERSION < cutVer) )
            {
                cutVer = CURRVERSION;
            }
 
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
 
            // The left slots are read first, in index order 0 to 3.
            for (int i = 0; i < 4; ++i)
            {
                int iLeftTypeStrCount = (int)LENGTH_LeftTypeStr;
                // A slot shorter than 50 bytes is swapped for a new 50-byte array before reading.
                // For example, a 10-byte slot is replaced, while an 80-byte slot is kept and read
                // into with the limit of 50.
                if (LeftTypeStr[i].GetLength(0) < iLeftTypeStrCount)
                {
                    LeftTypeStr[i] = new byte[(long)LENGTH_LeftTypeStr];
                }
                iRet = srcBuf.readCString(ref LeftTypeStr[i],iLeftTypeStrCount);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
 
            // The right slots are read only after all four left slots succeed, and they follow the
            // same resize-then-read rule.
            for (int i = 0; i < 4; ++i)
            {
                int iRightTypeStrCount = (int)LENGTH_RightTypeStr;
                if (RightTypeStr[i].GetLength(0) < iRightTypeStrCount)
                {
                    RightTypeStr[i] = new byte[(long)LENGTH_RightTypeStr];
                }
                iRet = srcBuf.readCString(ref RightTypeStr[i],iRightTypeStrCount);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
 
            // Reaching here means all eight string reads returned TDR_NO_ERROR.
            return iRet;
        }
    }
}
