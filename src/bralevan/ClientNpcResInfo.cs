/*
 * Decodes one fixed-layout record from a TDR read buffer into eleven public fields: one 32-bit
 * integer, three floats, then seven more 32-bit integers. Callers either pass a raw byte array,
 * which is checked and wrapped in a TdrReadBuf before the stream overload runs, or pass an
 * existing buffer directly. Fields are read strictly in declaration order, and the first read that
 * fails ends the load with its error code.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
  public  class ClientNpcResInfo : tsf4g_csharp_interface
    {
        public int ResID;
		public float Scale;
		public float Height;
		public float Radius;
		public int WalkSpeed;
		public int RunSpeed;
		public int ReturnSpeed;
		public int PrefabPath;
		public int Portrait;
		public int DialogPortrait;
		public int ResMark;
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Performs no initialisation and always returns TDR_NO_ERROR; existing field values are
        /// left as they are.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            // Guards against a null array, an empty array, or a size that runs past the array's
            // end, returning before usedSize is touched.
            if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
            TdrError.ErrorType iRet = load( ref srcBuf, cutVer );
            // Taken from the buffer even after a failed load. If each read consumes its type's
            // width, a complete record is 4 + 3 × 4 + 7 × 4 = 44 bytes.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
        {
            // Turns off the buffer's byte-order conversion before the first read, so every field
            // below is decoded under that setting.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION. With both versions at
            // 1, inputs 0, 1 and 7 all end as 1, so the BASEVERSION check passes for every input
            // while the two constants stay equal.
            if ( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
    
            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            iRet = srcBuf.readInt32(ref ResID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Scale, Height and Radius are floats placed between integer fields; swapping any of
            // these reads shifts the meaning of every byte that follows.
            iRet = srcBuf.readFloat(ref Scale);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readFloat(ref Height);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readFloat(ref Radius);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref WalkSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref RunSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref ReturnSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref PrefabPath);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref Portrait);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref DialogPortrait);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref ResMark);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
    
            return iRet;
        }
    }
}
