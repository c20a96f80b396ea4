/*
 * Reads one fixed-layout record of ten unsigned fields (nine 32-bit values and one byte) from a
 * TDR read buffer into public fields. The byte-array load checks its arguments, wraps the bytes in
 * a TdrReadBuf, hands it to the buffer load, and then reports how far the cursor moved. The buffer
 * load settles the version, reads each field in declaration order, and stops at the first read
 * error. Fields read before a failure keep their new values, and the later ones keep whatever they
 * held.
 */
using System;
using tsf4g_tdr_csharp;

namespace bralevan
{
    public class C_GoodsDispartConf : tsf4g_csharp_interface
    {
        public C_GoodsDispartConf()
        {
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Does no work and always returns TDR_NO_ERROR. It does not reset any field, so a reused
        /// instance keeps its last loaded values until the next load overwrites them.
        /// </summary>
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
    	    // Rejects a null or empty array, or a size larger than the array. For example, size 10
    	    // with an 8-byte array returns the invalid-parameter error before any read and leaves
    	    // usedSize unchanged.
    	    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    	    {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    	    }
        
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    	    // Assigned after the buffer load returns, whether it succeeded or not, so the caller
    	    // sees how many bytes were consumed.
    	    usedSize = srcBuf.getUsedSize();
    
            return iRet;
        }

        public TdrError.ErrorType load(
                        ref TdrReadBuf srcBuf,
                        UInt32 cutVer )
        {
            // Called before the first read so that every field of this record is read with the
            // same byte-order setting of the buffer.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Both an unset version (0) and one newer than CURRVERSION fall back to CURRVERSION.
            // With both constants at 1, a cutVer of 0 or 7 becomes 1, so the check below can only
            // fail if BASEVERSION is raised above the clamped value.
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            
            // 当前版本小于结构依赖的最小版本
            if ( BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        

            // ID
            iRet = srcBuf.readUInt32(ref ID);
        
            // Every read is followed by a check like this one. Returning at once leaves the fields
            // after the failing one untouched.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // MaterialID
            iRet = srcBuf.readUInt32(ref MaterialID);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // MoneyType
            iRet = srcBuf.readUInt8(ref MoneyType);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // MoneyCount
            iRet = srcBuf.readUInt32(ref MoneyCount);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // TargetID1
            iRet = srcBuf.readUInt32(ref TargetID1);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // TargetNum1
            iRet = srcBuf.readUInt32(ref TargetNum1);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // TargetID2
            iRet = srcBuf.readUInt32(ref TargetID2);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // TargetNum2
            iRet = srcBuf.readUInt32(ref TargetNum2);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // TargetID3
            iRet = srcBuf.readUInt32(ref TargetID3);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // TargetNum3
            iRet = srcBuf.readUInt32(ref TargetNum3);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            // Reached only when all ten reads succeed, so iRet is TDR_NO_ERROR here. The record
            // spans 4+4+1+4+6×4 = 37 bytes.
            return iRet;
        }

        /// <summary>
        /// Fields are filled in exactly this order. The stream carries no tags or lengths, so
        /// reordering or resizing a field changes the bytes that every later field is read from.
        /// </summary>
        public UInt32 ID;
        public UInt32 MaterialID;
        /// <summary>
        /// Read as a single byte, so MoneyCount starts at offset 9 rather than 12.
        /// </summary>
        public byte MoneyType;
        public UInt32 MoneyCount;
        public UInt32 TargetID1;
        public UInt32 TargetNum1;
        public UInt32 TargetID2;
        public UInt32 TargetNum2;
        public UInt32 TargetID3;
        public UInt32 TargetNum3;
    }
}
