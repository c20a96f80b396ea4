/*
 * Reads one fixed-layout record of fourteen fields from a TDR read buffer. Some are signed 32-bit
 * values, such as the level bounds, material IDs and counts; others are single bytes, such as
 * EquipType, SuccessRate and the color fields. The byte-array load checks its arguments, builds a
 * TdrReadBuf and delegates to the buffer load. The buffer load clamps the version, reads each
 * field in declaration order, and returns the first error it meets. The mix of 1-byte and 4-byte
 * reads makes the layout 35 bytes long, and that layout depends entirely on the order.
 */
using System;
using tsf4g_tdr_csharp;

namespace bralevan
{
    public class EquipComposeWithSpar : tsf4g_csharp_interface
    {
        public EquipComposeWithSpar()
        {
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Leaves every field as it is and reports success.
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
    	    // Guards the TdrReadBuf construction below. An empty array or a size beyond the array
    	    // length is refused before anything is read.
    	    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    	    {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    	    }
        
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    	    // Set after the buffer load returns, whether or not it succeeded. A full read gives
    	    // 35.
    	    usedSize = srcBuf.getUsedSize();
    
            return iRet;
        }

        public TdrError.ErrorType load(
                        ref TdrReadBuf srcBuf,
                        UInt32 cutVer )
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // An unset (0) or too-new version becomes CURRVERSION, so the version check that
            // follows compares against 1 for every input.
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            
            // 当前版本小于结构依赖的最小版本
            if ( BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        

            // MinLevel
            iRet = srcBuf.readInt32(ref MinLevel);
        
            // If this check fails, only MinLevel has been set and every later field keeps its
            // previous value.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // MaxLevel
            iRet = srcBuf.readInt32(ref MaxLevel);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // EquipType
            iRet = srcBuf.readUInt8(ref EquipType);
        
            // EquipType is one byte at offset 8, so MaterialID is read from offsets 9 to 12.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // MaterialID
            iRet = srcBuf.readInt32(ref MaterialID);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // MaterialNum
            iRet = srcBuf.readInt32(ref MaterialNum);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // MaterialID1
            iRet = srcBuf.readInt32(ref MaterialID1);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // MaterialNum1
            iRet = srcBuf.readInt32(ref MaterialNum1);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // SuccessRate
            iRet = srcBuf.readUInt8(ref SuccessRate);
        
            // SuccessRate and MoneyType are consecutive bytes at offsets 25 and 26, so MoneyNum
            // begins at offset 27.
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
            
            // MoneyNum
            iRet = srcBuf.readInt32(ref MoneyNum);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // MainEquipColor
            iRet = srcBuf.readUInt8(ref MainEquipColor);
        
            // MainEquipColor, MainEquipPreName, TargetEquipColor and TargetEquipPreName are single
            // bytes at offsets 31 to 34, ending the record at 35 bytes.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // MainEquipPreName
            iRet = srcBuf.readUInt8(ref MainEquipPreName);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // TargetEquipColor
            iRet = srcBuf.readUInt8(ref TargetEquipColor);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // TargetEquipPreName
            iRet = srcBuf.readUInt8(ref TargetEquipPreName);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            // Reached only after all fourteen reads succeed.
            return iRet;
        }

        /// <summary>
        /// Values are stored exactly as read, with no range checks, so MinLevel is not compared
        /// with MaxLevel here.
        /// </summary>
        public Int32 MinLevel;
        public Int32 MaxLevel;
        public byte EquipType;
        public Int32 MaterialID;
        public Int32 MaterialNum;
        public Int32 MaterialID1;
        public Int32 MaterialNum1;
        public byte SuccessRate;
        public byte MoneyType;
        public Int32 MoneyNum;
        public byte MainEquipColor;
        public byte MainEquipPreName;
        public byte TargetEquipColor;
        public byte TargetEquipPreName;
    }
}
