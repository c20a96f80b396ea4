/*
 * Reads an 8-byte pair of signed 32-bit values, AttrID then AttrValue, from a TDR read buffer.
 * ClientEquipSuiteStrengthen loads five of these in sequence through the buffer load on its own
 * cursor. The byte-array load reads a single pair from an array.
 */
using System;
using tsf4g_tdr_csharp;

namespace pelnelix
{
    public class ResAttrPair : tsf4g_csharp_interface
    {
        public ResAttrPair()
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
    	    // Rejects a null or empty array, or a size beyond its end, before a TdrReadBuf is
    	    // constructed.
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
            // Runs on every pair when they are loaded as part of ClientEquipSuiteStrengthen, so
            // the setting is reapplied five times per record.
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
        

            // AttrID
            iRet = srcBuf.readInt32(ref AttrID);
        
            // A failed AttrID read skips AttrValue entirely.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // AttrValue
            iRet = srcBuf.readInt32(ref AttrValue);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            return iRet;
        }

        /// <summary>
        /// Both values are 32-bit, unlike the 64-bit AttrValue in ClientEquipSuiteAttrNode.
        /// </summary>
        public Int32 AttrID;
        public Int32 AttrValue;
    }
}
