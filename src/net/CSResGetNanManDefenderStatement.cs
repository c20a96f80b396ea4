/*
 * Encodes and decodes an eight-value response message to and from a TDR byte buffer, and can print
 * it as text. Its field list and order match the CSNotifyNanManDefenderStatement class in this
 * document, so both produce the same byte layout. The array overloads validate the input and wrap
 * it in a TdrWriteBuf or TdrReadBuf before the stream overloads handle each field in declaration
 * order. Every stage aborts on the first non-TDR_NO_ERROR result and passes that code back.
 */
using System;

namespace net
{
    public class CSResGetNanManDefenderStatement : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Both values are 1. cutVer is checked against them, but no field is conditional on the
        /// version, so all eight fields are always processed.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public uint Result;
        /// <summary>
        /// The one signed member: it is encoded with writeInt32 and decoded with readInt32, and all
        /// the other fields use the UInt32 calls.
        /// </summary>
        public Int32 PlayerLevel;
        public uint PlayerKuafuArmMerit;
        public uint PlayerGotSilver;
        public uint PlayerKillNums;
        public uint CountryLossMusician;
        public uint CountryLossTreasure;
        public uint CountryKillNums;
    
        /// <summary>
        /// Always returns TDR_NO_ERROR without touching any field. Zero values come only from C#
        /// defaults on a new object.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// size tells the writer how much of buffer it may fill, and usedSize receives the number
        /// of bytes produced.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
             // Fails fast for a null or empty array, or when size exceeds the array length.
             if( null==buffer ||buffer.GetLength(0)==0||size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
             TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
             TdrError.ErrorType ret = pack(ref srcBuf, cutVer );
             // buffer and usedSize change only when encoding succeeded, to getBeginPtr's result
             // and the writer's count. Otherwise the caller's values remain.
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
            // A cutVer of 0 selects the current version and larger values are capped. For example,
            // 0 becomes 1 and 9 becomes 1.
            if ( 0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
             // The write order below is the message layout, and the two decode methods read it in
             // the same order. Reordering or adding a field here without the same edit there
             // misplaces every later value.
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
            // iRet can only be TDR_NO_ERROR here, since every failing write returned earlier.
            return iRet;
            
            
        }

        /// <summary>
        /// Validates the array the same way as pack, but copies usedSize from the reader even when
        /// decoding failed.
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
        /// Writes decoded values straight into this instance's fields. A failure at, say, the fifth
        /// read leaves the first four fields updated and the last three as they were.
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
            
               // This read list must mirror pack field for field, with readInt32 for PlayerLevel.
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
        /// Uses the same checks and usedSize behaviour as the unpack wrapper, routed to load.
        /// </summary>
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
        /// Same field sequence as unpack, with disableEndian called on the reader before decoding.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Executed before the version test, so the reader has already been changed even if the
            // method returns early with an error.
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
        /// Creates a new TdrVisualBuf, fills it through the stream overload, and hands back the
        /// resulting string.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            // Assigned even when iRet reports an error, so buffer then contains only the lines
            // written before the failure.
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Writes one line per field in pack order with TdrBufUtil.printVariable, using the
        /// bracketed field name and "{0:d}". It returns on the first failed print.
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
        /// Performs the usual length checks, then calls the stream overload, which never looks at
        /// the data.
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
        /// Does not read srcBuf. It always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves
        /// sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
