/*
 * Reads three fields from a TDR buffer: a SkillType byte, a CurrencyType byte and an unsigned
 * 32-bit CurrencyNum. The array overload validates the input, wraps it in a TdrReadBuf, and calls
 * the stream overload, which reads the fields in order and returns at the first error.
 */
using tsf4g_tdr_csharp;

namespace pelnelix
{
  public  class SkillInheritConsume : tsf4g_csharp_interface
    {
        public byte SkillType;
		public byte CurrencyType;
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
            // Delegates all decoding to the stream overload; this method only checks arguments and
            // reports bytes used.
            TdrError.ErrorType iRet = load( ref srcBuf, cutVer );
            // Written even on failure. A whole record is 1 + 1 + 4 = 6 bytes when each read takes
            // its type's width.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // An input of 0 selects CURRVERSION, and larger values are capped at it.
            if ( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
    
            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            iRet = srcBuf.readUInt8(ref SkillType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref CurrencyType);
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
