/*
 * Reads a suite record from one TDR read buffer: nine scalar fields followed by a fixed array of
 * eleven ClientEquipSuiteAttrNode entries. The constructor creates the eleven entries up front,
 * and the buffer load reuses them. It calls each entry's own load on the same cursor, so the
 * entries are read back to back after the scalars. The byte-array load validates its input and
 * delegates. Any failing read, scalar or nested, ends the load with that error.
 */
using System;
using tsf4g_tdr_csharp;

namespace pelnelix
{
    public class ClientEquipSuiteData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates all eleven entries here because load reads into AttrNodeArr[i] without
        /// creating them. If the array is replaced by a shorter one or holds null entries, load
        /// throws instead of returning an error code.
        /// </summary>
        public ClientEquipSuiteData()
        {
            // AttrNodeArr
            AttrNodeArr = new ClientEquipSuiteAttrNode[11];
            for( int i = 0; i < 11; ++i)
            {
                AttrNodeArr[ i] = new ClientEquipSuiteAttrNode();
            }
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
    	    // A full read consumes 21 scalar bytes plus 11 × 12 entry bytes, which is 153.
    	    usedSize = srcBuf.getUsedSize();
    
            return iRet;
        }

        public TdrError.ErrorType load(
                        ref TdrReadBuf srcBuf,
                        UInt32 cutVer )
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Clamps cutVer to CURRVERSION for 0 or too-new values. The clamped value is what gets
            // passed to every entry below.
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
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // SuiteName
            iRet = srcBuf.readInt32(ref SuiteName);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // SuiteType
            iRet = srcBuf.readUInt8(ref SuiteType);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // SuiteSubtype
            iRet = srcBuf.readUInt8(ref SuiteSubtype);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // EquipNum
            iRet = srcBuf.readUInt8(ref EquipNum);
        
            // SuiteType, SuiteSubtype, EquipNum, EquipLevelSec and Prefix are five consecutive
            // single bytes at offsets 8 to 12, so NextSuiteID starts at 13.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // EquipLevelSec
            iRet = srcBuf.readUInt8(ref EquipLevelSec);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Prefix
            iRet = srcBuf.readUInt8(ref Prefix);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // NextSuiteID
            iRet = srcBuf.readInt32(ref NextSuiteID);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // ActiveConditionDes
            iRet = srcBuf.readInt32(ref ActiveConditionDes);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // AttrNodeArr
            for (int i = 0;i < 11;i++)
            {
                // Each entry reads from the shared srcBuf, so entry i starts at byte 21 + 12×i of
                // the record. For example, entry 10 starts at byte 141. Each entry repeats its own
                // endian and version steps.
                iRet = AttrNodeArr[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    // A failing entry stops the loop. Earlier entries hold new data, and later
                    // ones keep their old values.
                    return iRet;
                }
            }
            
            

            return iRet;
        }

        public Int32 SuiteID;
        public Int32 SuiteName;
        public byte SuiteType;
        public byte SuiteSubtype;
        public byte EquipNum;
        public byte EquipLevelSec;
        public byte Prefix;
        public Int32 NextSuiteID;
        public Int32 ActiveConditionDes;
        /// <summary>
        /// Always eleven entries as built by the constructor. The count 11 appears in both the
        /// constructor and load, and the two must match.
        /// </summary>
        public ClientEquipSuiteAttrNode[] AttrNodeArr;
    }
}
