/*
 * Decodes a Level byte followed by a C-style string of at most 24 bytes into PrefixName. The
 * constructor gives PrefixName its 24-byte array, and load reallocates it only if it has been
 * replaced by something shorter. The byte-array overload validates and wraps its input in a
 * TdrReadBuf; the stream overload reads both fields in order and returns the first error.
 */
using tsf4g_tdr_csharp;

namespace pelnelix
{
  public  class RidePrefix : tsf4g_csharp_interface
    {
        public byte Level;
        public byte[] PrefixName;
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public static readonly uint LENGTH_PrefixName = 24;
        
        /// <summary>
        /// Allocates PrefixName up front, so a fresh instance already has room for the longest
        /// string load will read.
        /// </summary>
        public RidePrefix()
        {
            PrefixName = new byte[LENGTH_PrefixName];
        }
        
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
            // Reported even on failure. Because the string is read with readCString, the consumed
            // length depends on the string's contents as well as its 24-byte limit.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            int iSRCBufBill;
        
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
            
            // The limit passed to readCString is LENGTH_PrefixName, which is 24. PrefixName is
            // public and may have been replaced with a shorter array, so it is reallocated to 24
            // bytes when it cannot hold that many; a longer array is kept.
            iSRCBufBill = (int)LENGTH_PrefixName;
            if ( PrefixName.GetLength(0) < iSRCBufBill )
            {
                PrefixName = new byte[LENGTH_PrefixName];
            }
            iRet = srcBuf.readCString(ref PrefixName, iSRCBufBill);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
    
            return iRet;
        }
    }
}
