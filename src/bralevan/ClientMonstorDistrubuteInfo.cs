/*
 * Decodes one fixed-layout record from a TDR read buffer into its five public fields: an unsigned
 * 32-bit number and then four signed 32-bit integers. The array overload checks its arguments,
 * wraps the first size bytes in a TdrReadBuf, hands off to the stream overload and reports how
 * many bytes were consumed. The stream overload reads the fields in declaration order and stops at
 * the first failing read.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
  public  class ClientMonstorDistrubuteInfo : tsf4g_csharp_interface
    {
        public uint MonstorNo;
		public int MapID;
		public int x;
		public int y;
		public int z;
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Does no setup and always reports success; the fields keep whatever values they already
        /// hold.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            // A null or empty array, or a size larger than the array, is rejected before any
            // buffer is built, so usedSize is not written in that case.
            if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
            TdrError.ErrorType iRet = load( ref srcBuf, cutVer );
            // Written even when the inner load failed, so on error it shows how far decoding got;
            // if each read takes its type's width, a full record is 4 + 4 × 4 = 20 bytes.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            if ( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
    
            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            iRet = srcBuf.readUInt32(ref MonstorNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref MapID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref x);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref y);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref z);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
    
            return iRet;
        }
    }
}
