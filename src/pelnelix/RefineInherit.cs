/*
 * Loads a small record of Level, Type and an unsigned 32-bit CurrencyNum from a TDR buffer. The
 * byte-array overload validates the array and size, builds a TdrReadBuf over them and defers to
 * the stream overload. The stream overload reads the three fields in order, returning the first
 * error it meets.
 */
using System;
using tsf4g_tdr_csharp;

namespace pelnelix
{
  public  class RefineInherit : tsf4g_csharp_interface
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
            // Always written after the inner load, so it reflects partial progress on error. A
            // complete record is 6 bytes: 1 + 1 + 4.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Zero or an oversize cutVer becomes CURRVERSION; with both version constants at 1 the
            // check below then always passes.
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
