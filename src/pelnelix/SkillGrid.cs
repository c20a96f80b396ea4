/*
 * Decodes seven fields from a TDR buffer: a SkillNum byte, an unsigned 32-bit OpenProb, a Type
 * byte, then four unsigned 32-bit consume values. The byte-array overload checks its inputs and
 * wraps them in a TdrReadBuf; the stream overload reads everything in declaration order. The first
 * read that fails ends the load with its error code.
 */
using System;
using tsf4g_tdr_csharp;

namespace pelnelix
{
  public  class SkillGrid : tsf4g_csharp_interface
    {
        public byte SkillNum;
		public uint OpenProb;
		public byte Type;
		public uint LevelOneConsume;
		public uint LevelTwoConsume;
		public uint LevelThreeConsume;
		public uint LevelFourConsume;
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Callers that already hold a TdrReadBuf can skip this overload; it exists to validate a
        /// raw array and to report usedSize.
        /// </summary>
        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
            TdrError.ErrorType iRet = load( ref srcBuf, cutVer );
            // Reported even after an error. A full record is 1 + 4 + 1 + 4 × 4 = 22 bytes if each
            // read takes its type's width.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Zero or anything past CURRVERSION is normalised to CURRVERSION, which leaves cutVer
            // at 1.
            if ( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
    
            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            iRet = srcBuf.readUInt8(ref SkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref OpenProb);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref Type);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The four consume values are read one after another with no count prefix, so exactly
            // four are expected on the wire.
            iRet = srcBuf.readUInt32(ref LevelOneConsume);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref LevelTwoConsume);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref LevelThreeConsume);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref LevelFourConsume);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
    
            return iRet;
        }
    }
}
