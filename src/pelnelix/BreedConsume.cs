/*
 * Reads a six-field-wide record of two single bytes and one unsigned 32-bit value from a TDR
 * buffer. The byte-array overload validates its inputs and wraps them in a TdrReadBuf; the stream
 * overload then reads Level, Type and CurrencyNum in that order, returning the first error it
 * meets.
 */
using System;
using tsf4g_tdr_csharp;

namespace pelnelix
{
  public  class BreedConsume : tsf4g_csharp_interface
    {
        public byte Level;
		public byte Type;
		public uint CurrencyNum;
        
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
            // Reports the bytes consumed whether or not the load succeeded; a full record is 1 + 1
            // + 4 = 6 bytes if each read takes its type's width.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Zero means "use the current version", and any value above CURRVERSION is pulled down
            // to it, so a caller can pass 0 safely.
            if ( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
    
            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            iRet = srcBuf.readUInt8(ref Level);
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
            
    
            return iRet;
        }
    }
}
