/*
 * Reads four unsigned 32-bit values from a TDR read buffer into public fields, in the order
 * iOrangeEquipColor, iOrangeEquipQuality, iPurpleEquipColor, iPurpleEquipQuality. The byte-array
 * load validates its input and wraps it for the buffer load. The buffer load settles the version
 * and stops at the first failing read.
 */
using System;
using tsf4g_tdr_csharp;

namespace bralevan
{
    public class C_OrangeEquipMapPurpleEquip : tsf4g_csharp_interface
    {
        public C_OrangeEquipMapPurpleEquip()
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
    	    // A null array, a zero-length array, or a size past the array end all return the
    	    // invalid-parameter error and leave usedSize as it was.
    	    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    	    {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    	    }
        
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    	    // Reports how far the cursor advanced: 16 bytes after a full read, and it is also set
    	    // when the load returned an error.
    	    usedSize = srcBuf.getUsedSize();
    
            return iRet;
        }

        public TdrError.ErrorType load(
                        ref TdrReadBuf srcBuf,
                        UInt32 cutVer )
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Clamps an unset or too-new version to CURRVERSION before the BASEVERSION check. The
            // four reads below do not depend on cutVer.
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            
            // 当前版本小于结构依赖的最小版本
            if ( BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        

            // iOrangeEquipColor
            iRet = srcBuf.readUInt32(ref iOrangeEquipColor);
        
            // A failed read returns its error directly, and fields already read keep their new
            // values.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // iOrangeEquipQuality
            iRet = srcBuf.readUInt32(ref iOrangeEquipQuality);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // iPurpleEquipColor
            iRet = srcBuf.readUInt32(ref iPurpleEquipColor);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // iPurpleEquipQuality
            iRet = srcBuf.readUInt32(ref iPurpleEquipQuality);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            return iRet;
        }

        /// <summary>
        /// Four 4-byte fields read back to back, so iPurpleEquipColor sits at offset 8 and
        /// iPurpleEquipQuality at offset 12.
        /// </summary>
        public UInt32 iOrangeEquipColor;
        public UInt32 iOrangeEquipQuality;
        public UInt32 iPurpleEquipColor;
        public UInt32 iPurpleEquipQuality;
    }
}
