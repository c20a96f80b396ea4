/*
 * Reads a pair of signed 32-bit values, StarLevel then DefenseValue, from a TDR read buffer into
 * public fields. The byte-array overload checks and wraps the bytes, then delegates to the buffer
 * overload. The buffer overload settles the version and returns the first read error.
 */
using System;
using tsf4g_tdr_csharp;

namespace pelnelix
{
    public class ClientEquipStarDefenseAttr : tsf4g_csharp_interface
    {
        public ClientEquipStarDefenseAttr()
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
    	    // Catches a null array, an empty array, or a size beyond the array before a TdrReadBuf
    	    // is built over it.
    	    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    	    {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    	    }
        
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    	    // 8 after both fields are read. It is assigned even when the buffer load failed.
    	    usedSize = srcBuf.getUsedSize();
    
            return iRet;
        }

        public TdrError.ErrorType load(
                        ref TdrReadBuf srcBuf,
                        UInt32 cutVer )
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Unset (0) or newer-than-supported versions collapse to CURRVERSION before the
            // minimum-version check.
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            
            // 当前版本小于结构依赖的最小版本
            if ( BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        

            // StarLevel
            iRet = srcBuf.readInt32(ref StarLevel);
        
            // A failure here leaves DefenseValue unread and unchanged.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // DefenseValue
            iRet = srcBuf.readInt32(ref DefenseValue);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            return iRet;
        }

        /// <summary>
        /// Read in this order at offsets 0 and 4.
        /// </summary>
        public Int32 StarLevel;
        public Int32 DefenseValue;
    }
}
