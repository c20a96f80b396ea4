/*
 * Reads one 12-byte entry from a TDR read buffer: a signed 32-bit AttrId followed by a signed
 * 64-bit AttrValue. ClientEquipSuiteData loads eleven of these in a row through the buffer load,
 * each continuing at the shared cursor. The byte-array load reads a single entry from an array.
 */
using System;
using tsf4g_tdr_csharp;

namespace pelnelix
{
    public class ClientEquipSuiteAttrNode : tsf4g_csharp_interface
    {
        public ClientEquipSuiteAttrNode()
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
    	    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    	    {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    	    }
        
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    	    usedSize = srcBuf.getUsedSize();
    
            return iRet;
        }

        public TdrError.ErrorType load(
                        ref TdrReadBuf srcBuf,
                        UInt32 cutVer )
        {
            // When called from ClientEquipSuiteData this runs once per entry on the same buffer,
            // applying the same setting each time.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            
            // 当前版本小于结构依赖的最小版本
            if ( BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        

            // AttrId
            iRet = srcBuf.readInt32(ref AttrId);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // AttrValue
            iRet = srcBuf.readInt64(ref AttrValue);
        
            // AttrValue is 64 bits wide, unlike the 32-bit value in ResAttrPair, so this entry
            // takes 12 bytes rather than 8.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            return iRet;
        }

        /// <summary>
        /// AttrId at offsets 0 to 3, AttrValue at offsets 4 to 11.
        /// </summary>
        public Int32 AttrId;
        public Int64 AttrValue;
    }
}
