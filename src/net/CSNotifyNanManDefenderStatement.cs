/*
 * Carries one message of eight numeric fields and converts it to and from a TDR byte buffer, and
 * can also turn it into readable text. The byte[] overloads of pack, unpack and load check the
 * array, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the stream overloads, which do
 * the field-by-field work. Writing and reading both walk the fields in declaration order, so the
 * pack, unpack and load lists must stay in step. Each step stops at the first non-TDR_NO_ERROR
 * code and returns it unchanged.
 */
using System;

namespace net
{
    public class CSNotifyNanManDefenderStatement : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1. The stream overloads resolve cutVer against these constants, but no
        /// field is gated on the version, so every call writes or reads all eight fields.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public uint Result;
        /// <summary>
        /// PlayerLevel is the only signed field: it goes through writeInt32/readInt32 while the
        /// rest use the UInt32 calls, so changing its type means editing pack, unpack, load and
        /// visualize together.
        /// </summary>
        public Int32 PlayerLevel;
        public uint PlayerKuafuArmMerit;
        public uint PlayerGotSilver;
        public uint PlayerKillNums;
        public uint CountryLossMusician;
        public uint CountryLossTreasure;
        public uint CountryKillNums;
    
        /// <summary>
        /// Does no setup and always reports TDR_NO_ERROR. A new instance's fields are already zero
        /// by C# default, and nothing here resets an instance that has been used before.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Entry point for a raw array: size is how many bytes of buffer the writer may use, and
        /// usedSize receives the count written.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
             // Rejects a null or empty array, or a size larger than the array, before any writer
             // is created.
             if( null==buffer ||buffer.GetLength(0)==0||size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
             TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
             TdrError.ErrorType ret = pack(ref srcBuf, cutVer );
             // On failure buffer and usedSize stay as the caller passed them. On success buffer is
             // reassigned to getBeginPtr's result and usedSize to the writer's count.
             if (TdrError.ErrorType.TDR_NO_ERROR == ret)
             {
                 buffer = srcBuf.getBeginPtr();
                 usedSize = srcBuf.getUsedSize();
             }
            return ret;
        }
        
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means "current", and larger requests are capped. For example, 0
            // becomes 1 and 7 becomes 1.
            if ( 0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
             // This sequence is the wire layout. unpack and load read in exactly this order, so
             // inserting or moving a field here without mirroring it there shifts every later
             // value into the wrong field.
             iRet = destBuf.writeUInt32( Result);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = destBuf.writeInt32( PlayerLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = destBuf.writeUInt32( PlayerKuafuArmMerit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = destBuf.writeUInt32( PlayerGotSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = destBuf.writeUInt32( PlayerKillNums);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = destBuf.writeUInt32( CountryLossMusician);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = destBuf.writeUInt32( CountryLossTreasure);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = destBuf.writeUInt32( CountryKillNums);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Reached only when all eight writes succeeded, so iRet is TDR_NO_ERROR here.
            return iRet;
            
            
        }

        /// <summary>
        /// Uses the same array checks as pack, but usedSize is copied from the reader even when ret
        /// is an error, unlike the pack wrapper.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
             if( null==buffer ||buffer.GetLength(0)==0||size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer );
            usedSize =  srcBuf.getUsedSize();
            return ret;
        }
        /// <summary>
        /// Reads straight into this instance. If one read fails, the fields before it already hold
        /// new values and those after it keep their old ones, so a failed call leaves a mixed
        /// object.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ( 0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
               // Must mirror pack's write order exactly, including readInt32 for PlayerLevel.
               iRet = srcBuf.readUInt32(ref Result);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readInt32(ref PlayerLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readUInt32(ref PlayerKuafuArmMerit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readUInt32(ref PlayerGotSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readUInt32(ref PlayerKillNums);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readUInt32(ref CountryLossMusician);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readUInt32(ref CountryLossTreasure);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readUInt32(ref CountryKillNums);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if( null==buffer ||buffer.GetLength(0)==0||size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer );
            usedSize =  srcBuf.getUsedSize();
            return ret;
        }
        /// <summary>
        /// Decodes exactly like unpack, except that disableEndian is called on the reader first.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Runs before the version checks, so the reader is changed even if this call then
            // returns an error.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ( 0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
               iRet = srcBuf.readUInt32(ref Result);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readInt32(ref PlayerLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readUInt32(ref PlayerKuafuArmMerit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readUInt32(ref PlayerGotSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readUInt32(ref PlayerKillNums);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readUInt32(ref CountryLossMusician);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readUInt32(ref CountryLossTreasure);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readUInt32(ref CountryKillNums);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        
    
        

        /// <summary>
        /// Fills a fresh TdrVisualBuf through the other overload and then copies its text out.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            // Assigned whatever iRet is, so after an error buffer holds the lines printed up to
            // that point.
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints one entry per field in pack order through TdrBufUtil.printVariable. Each entry is
        /// labelled with the bracketed field name and formatted with "{0:d}", and printing stops at
        /// the first failed print.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[Result]", "{0:d}", Result );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[PlayerLevel]", "{0:d}", PlayerLevel );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[PlayerKuafuArmMerit]", "{0:d}", PlayerKuafuArmMerit );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[PlayerGotSilver]", "{0:d}", PlayerGotSilver );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[PlayerKillNums]", "{0:d}", PlayerKillNums );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[CountryLossMusician]", "{0:d}", CountryLossMusician );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[CountryLossTreasure]", "{0:d}", CountryLossTreasure );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[CountryKillNums]", "{0:d}", CountryKillNums );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

       
      
        /// <summary>
        /// Checks the array like the other wrappers, then forwards to the stream overload, whose
        /// answer does not depend on the bytes.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo )
        {
             if(   buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo );
            return ret;
        }

        /// <summary>
        /// Never reads srcBuf. It always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo
        /// as passed in.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
