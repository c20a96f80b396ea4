/*
 * Holds one message of eleven numeric values, six about the player and five about the country, and
 * moves it between object form, a TDR byte stream and a text dump. Callers holding a raw array use
 * the byte[] overloads, which validate the array, wrap it in a TdrWriteBuf or TdrReadBuf, and
 * delegate to the stream overloads that encode or decode each field. Writing, reading and printing
 * all follow declaration order, so that order is the wire format. Every stage stops at the first
 * failing buffer call and returns its error code unchanged.
 */
using System;

namespace net
{
    public class CSNotifyNanManInvaderStatement : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Both constants are 1. cutVer is checked against them before any field is touched, but no
        /// field depends on the version, so each successful call covers all eleven fields.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public uint Result;
        /// <summary>
        /// PlayerLevel is the only signed field and the only one using writeInt32/readInt32. Every
        /// other field goes through the UInt32 calls, so a type change here must be carried into
        /// pack, unpack and load alike.
        /// </summary>
        public Int32 PlayerLevel;
        public uint PlayerKuafuArmMerit;
        public uint PlayerGotMusician;
        public uint PlayerGotTreasure;
        public uint PlayerKillNums;
        public uint CountryLevel;
        public uint CountryScore;
        public uint CountryGotMusician;
        public uint CountryGotTreasure;
        public uint CountryKillNums;
    
        /// <summary>
        /// Performs no initialisation and always returns TDR_NO_ERROR. Fields start at zero through
        /// C# defaults only on a new instance, and nothing here clears one that was used before.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// size caps how many bytes of buffer the writer may use, and usedSize reports how many it
        /// actually wrote.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
             // A null array, an empty array, or a size beyond the array's length fails here before
             // any writer is built.
             if( null==buffer ||buffer.GetLength(0)==0||size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
             TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
             TdrError.ErrorType ret = pack(ref srcBuf, cutVer );
             // Only on success are buffer and usedSize updated: buffer becomes what getBeginPtr
             // returns and usedSize the writer's used count. After an error both keep the caller's
             // values.
             if (TdrError.ErrorType.TDR_NO_ERROR == ret)
             {
                 buffer = srcBuf.getBeginPtr();
                 usedSize = srcBuf.getUsedSize();
             }
            return ret;
        }
        
        /// <summary>
        /// Does the encoding onto a caller-supplied writer. cutVer is used only by the checks
        /// below.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Zero stands for "current version" and anything above CURRVERSION is capped. For
            // example, cutVer 0 resolves to 1 and cutVer 3 resolves to 1.
            if ( 0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
             // The eleven writes below fix the byte layout, with the player values first and the
             // country values after. unpack and load read in this same order, so any change here
             // must be repeated there, or later fields decode into the wrong members.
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
               iRet = destBuf.writeUInt32( PlayerGotMusician);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = destBuf.writeUInt32( PlayerGotTreasure);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = destBuf.writeUInt32( PlayerKillNums);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               // The country block starts here. Adding a country value means extending all three
               // encode and decode lists and visualize at the matching position.
               iRet = destBuf.writeUInt32( CountryLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = destBuf.writeUInt32( CountryScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = destBuf.writeUInt32( CountryGotMusician);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = destBuf.writeUInt32( CountryGotTreasure);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = destBuf.writeUInt32( CountryKillNums);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Only reachable after all eleven writes returned TDR_NO_ERROR.
            return iRet;
            
            
        }

        /// <summary>
        /// Shares the array checks with pack. usedSize is taken from the reader on both success and
        /// failure, whereas the pack wrapper sets it only on success.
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
        /// Assigns each decoded value directly into this object's fields. If a read fails partway,
        /// the earlier fields are already overwritten and the later ones still hold their previous
        /// values.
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
            
               // The read sequence must match pack's write sequence one for one, including
               // readInt32 for PlayerLevel.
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
               iRet = srcBuf.readUInt32(ref PlayerGotMusician);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readUInt32(ref PlayerGotTreasure);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readUInt32(ref PlayerKillNums);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               // Country values follow the six player values, so a mismatch in the player block
               // shifts every country value as well.
               iRet = srcBuf.readUInt32(ref CountryLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readUInt32(ref CountryScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readUInt32(ref CountryGotMusician);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readUInt32(ref CountryGotTreasure);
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
        /// Performs the same checks and usedSize handling as the unpack wrapper, but delegates to
        /// load.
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
        /// The decode is identical to unpack. The only difference is the disableEndian call on the
        /// reader before anything else.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Made before cutVer is checked, so the reader has already been changed even when the
            // method returns TDR_ERR_CUTVER_TOO_SMALL.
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
               iRet = srcBuf.readUInt32(ref PlayerGotMusician);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readUInt32(ref PlayerGotTreasure);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readUInt32(ref PlayerKillNums);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readUInt32(ref CountryLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readUInt32(ref CountryScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readUInt32(ref CountryGotMusician);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
               iRet = srcBuf.readUInt32(ref CountryGotTreasure);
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
        /// Builds its own TdrVisualBuf, lets the stream overload fill it, and returns the text
        /// through buffer.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            // Set regardless of iRet, so after an error buffer holds the lines printed before the
            // failure.
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Emits one line per field in pack order through TdrBufUtil.printVariable, each labelled
        /// with the bracketed field name and formatted with "{0:d}". It returns the first error
        /// from printVariable and prints nothing after it.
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
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[PlayerGotMusician]", "{0:d}", PlayerGotMusician );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[PlayerGotTreasure]", "{0:d}", PlayerGotTreasure );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[PlayerKillNums]", "{0:d}", PlayerKillNums );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[CountryLevel]", "{0:d}", CountryLevel );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[CountryScore]", "{0:d}", CountryScore );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[CountryGotMusician]", "{0:d}", CountryGotMusician );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[CountryGotTreasure]", "{0:d}", CountryGotTreasure );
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
        /// Applies the length checks of the other wrappers and then defers to the stream overload,
        /// which ignores the bytes.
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
        /// Never reads from srcBuf. The result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo
        /// is not written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
