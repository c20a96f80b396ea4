/*
 * Reads a 14-byte record from a TDR read buffer: three signed 32-bit values (AttrId,
 * AttrDesStrFmt, RideAttrDesStrFmt) followed by two single-byte color fields. The byte-array load
 * validates the array and size, wraps them, and delegates to the buffer load. The buffer load
 * clamps the version and reads the fields in declaration order. Any failed read ends the load with
 * that error, and the remaining fields are left unchanged.
 */
using System;
using tsf4g_tdr_csharp;

namespace pelnelix
{
    public class ClientEquipSuiteAttrTextData : tsf4g_csharp_interface
    {
        public ClientEquipSuiteAttrTextData()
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
    	    // Covers a null array, a zero-length array, and a size greater than the array length.
    	    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    	    {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    	    }
        
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    	    // Set from the buffer's cursor after loading: 14 on success, and also assigned on
    	    // failure.
    	    usedSize = srcBuf.getUsedSize();
    
            return iRet;
        }

        public TdrError.ErrorType load(
                        ref TdrReadBuf srcBuf,
                        UInt32 cutVer )
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Zero means "use CURRVERSION", as does any value above it.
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
            
            // AttrDesStrFmt
            iRet = srcBuf.readInt32(ref AttrDesStrFmt);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // RideAttrDesStrFmt
            iRet = srcBuf.readInt32(ref RideAttrDesStrFmt);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // AttrDesColor
            iRet = srcBuf.readUInt8(ref AttrDesColor);
        
            // AttrDesColor and AttrValueColor are single bytes at offsets 12 and 13, so a full
            // record is 14 bytes.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // AttrValueColor
            iRet = srcBuf.readUInt8(ref AttrValueColor);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            return iRet;
        }

        /// <summary>
        /// Read in this exact order. Moving a byte field before an Int32 would shift every later
        /// offset.
        /// </summary>
        public Int32 AttrId;
        public Int32 AttrDesStrFmt;
        public Int32 RideAttrDesStrFmt;
        public byte AttrDesColor;
        public byte AttrValueColor;
    }
}
