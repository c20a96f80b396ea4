/*
 * Reads a 5-byte record from a TDR read buffer: an unsigned byte EquipType followed by a signed
 * 32-bit LimitMaxLevel. The byte-array load validates and wraps its input, then hands the cursor
 * to the buffer load. The buffer load normalizes the version and reads both fields, stopping at
 * the first error.
 */
using System;
using tsf4g_tdr_csharp;

namespace bralevan
{
    public class EquipUpgradeLimitConf : tsf4g_csharp_interface
    {
        public EquipUpgradeLimitConf()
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
                // Returned for a null or empty array, or a size larger than the array. No buffer
                // is created in that case.
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    	    }
        
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    	    // Gives 5 after a full read, and is also assigned when the load reports an error.
    	    usedSize = srcBuf.getUsedSize();
    
            return iRet;
        }

        public TdrError.ErrorType load(
                        ref TdrReadBuf srcBuf,
                        UInt32 cutVer )
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or anything above 1, is treated as 1.
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            
            // 当前版本小于结构依赖的最小版本
            if ( BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        

            // EquipType
            iRet = srcBuf.readUInt8(ref EquipType);
        
            // If EquipType cannot be read, LimitMaxLevel is not attempted and keeps its old value.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // LimitMaxLevel
            iRet = srcBuf.readInt32(ref LimitMaxLevel);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            return iRet;
        }

        /// <summary>
        /// The 1-byte EquipType comes first, so LimitMaxLevel occupies offsets 1 to 4.
        /// </summary>
        public byte EquipType;
        public Int32 LimitMaxLevel;
    }
}
