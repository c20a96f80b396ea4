/*
 * Decodes five fields from a TDR buffer: two single bytes, an unsigned 32-bit CurrencyNum, another
 * byte, and an unsigned 32-bit GoldNum. Callers pass either a raw array, which is validated and
 * wrapped in a TdrReadBuf, or the buffer itself. Fields are read in declaration order, and any
 * failed read returns its error at once.
 */
using System;
using tsf4g_tdr_csharp;

namespace pelnelix
{
  public  class RefineConsume : tsf4g_csharp_interface
    {
        public byte RefineCnt;
		public byte Type;
		public uint CurrencyNum;
		public byte GoldType;
		public uint GoldNum;
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
            TdrError.ErrorType iRet = load( ref srcBuf, cutVer );
            // Set after loading regardless of outcome. A full record is 1 + 1 + 4 + 1 + 4 = 11
            // bytes if each read takes its type's width.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // A cutVer of 0 or anything above CURRVERSION collapses to CURRVERSION (1).
            if ( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
    
            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            iRet = srcBuf.readUInt8(ref RefineCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref Type);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref CurrencyNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The second type/amount pair follows the first; its single-byte GoldType means the
            // layout is not aligned to 4-byte boundaries.
            iRet = srcBuf.readUInt8(ref GoldType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref GoldNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
    
            return iRet;
        }
    }
}
