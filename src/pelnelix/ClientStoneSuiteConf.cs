/*
 * Reads a 12-byte record of three signed 32-bit values, SuiteID, StoneNum and StoneLevel, from a
 * TDR read buffer into public fields. The byte-array load validates and wraps its input, then
 * delegates to the buffer load. The buffer load settles the version and reads the fields in order,
 * stopping at the first error.
 */
using System;
using tsf4g_tdr_csharp;

namespace pelnelix
{
    public class ClientStoneSuiteConf : tsf4g_csharp_interface
    {
        public ClientStoneSuiteConf()
        {
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType load(
                        ref byte[] buffer,
                        int size,
                        ref int usedSize,
                        UInt32 cutVer )
        {
    	    // Returned before any read when the array is null or empty, or when size exceeds its
    	    // length. usedSize is not touched in that case.
    	    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    	    {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    	    }
        
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    	    // 12 after a full read, and it is also assigned when the buffer load reports an error.
    	    usedSize = srcBuf.getUsedSize();
    
            return iRet;
        }

        public TdrError.ErrorType load(
                        ref TdrReadBuf srcBuf,
                        UInt32 cutVer )
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // With both version constants at 1, every incoming cutVer ends up as 1 here.
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            
            // 当前版本小于结构依赖的最小版本
            if ( BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        

            // SuiteID
            iRet = srcBuf.readInt32(ref SuiteID);
        
            // On failure only SuiteID has been attempted, and StoneNum and StoneLevel keep their
            // old values.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // StoneNum
            iRet = srcBuf.readInt32(ref StoneNum);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // StoneLevel
            iRet = srcBuf.readInt32(ref StoneLevel);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            return iRet;
        }

        /// <summary>
        /// Offsets 0, 4 and 8, in this order.
        /// </summary>
        public Int32 SuiteID;
        public Int32 StoneNum;
        public Int32 StoneLevel;
    }
}
