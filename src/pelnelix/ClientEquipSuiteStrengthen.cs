/*
 * Reads a strengthen record from one TDR read buffer: eight scalar fields followed by a fixed
 * array of five ResAttrPair entries. The constructor allocates the five pairs once, and the buffer
 * load fills them in order by calling each pair's load on the shared cursor after the scalars. The
 * byte-array load checks its arguments, wraps them and delegates. The first read error, from a
 * scalar or a pair, is returned at once.
 */
using System;
using tsf4g_tdr_csharp;

namespace pelnelix
{
    public class ClientEquipSuiteStrengthen : tsf4g_csharp_interface
    {
        /// <summary>
        /// The pairs must exist before load runs, since load calls Attr[i].load without allocating.
        /// A null or missing slot would throw rather than return an error code.
        /// </summary>
        public ClientEquipSuiteStrengthen()
        {
            // Attr
            Attr = new ResAttrPair[5];
            for( int i = 0; i < 5; ++i)
            {
                Attr[ i] = new ResAttrPair();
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
    	    // A full read is 26 bytes of scalars plus 5 × 8 bytes of pairs, which is 66.
    	    usedSize = srcBuf.getUsedSize();
    
            return iRet;
        }

        public TdrError.ErrorType load(
                        ref TdrReadBuf srcBuf,
                        UInt32 cutVer )
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // After this step cutVer is CURRVERSION for 0 or too-new input, and that value is
            // forwarded to each pair.
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            
            // 当前版本小于结构依赖的最小版本
            if ( BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        

            // StrengthenID
            iRet = srcBuf.readInt32(ref StrengthenID);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Name
            iRet = srcBuf.readInt32(ref Name);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // NextSuitID
            iRet = srcBuf.readInt32(ref NextSuitID);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Level
            iRet = srcBuf.readUInt8(ref Level);
        
            // Level and Type are single bytes at offsets 12 and 13, so Value starts at offset 14
            // and NeedGold at 22.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Type
            iRet = srcBuf.readUInt8(ref Type);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Value
            iRet = srcBuf.readInt32(ref Value);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // ValidTime
            iRet = srcBuf.readInt32(ref ValidTime);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // NeedGold
            iRet = srcBuf.readInt32(ref NeedGold);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Attr
            for (int i = 0;i < 5;i++)
            {
                // Pair i starts at byte 26 + 8×i of the record, so pair 4 spans bytes 58 to 65.
                // Each pair call reapplies the buffer's endian setting and its own version clamp.
                iRet = Attr[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    // Returns the pair's error directly. Pairs after the failing one keep their
                    // previous values.
                    return iRet;
                }
            }
            
            

            return iRet;
        }

        public Int32 StrengthenID;
        public Int32 Name;
        public Int32 NextSuitID;
        public byte Level;
        public byte Type;
        public Int32 Value;
        public Int32 ValidTime;
        public Int32 NeedGold;
        /// <summary>
        /// Fixed at five entries by the constructor and the load loop alike.
        /// </summary>
        public ResAttrPair[] Attr;
    }
}
