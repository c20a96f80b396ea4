/*
 * Serializes one per-country record made of an id byte followed by four uint counters.
 * NanmanBattleCountryInfo stores these records as array elements and calls their stream overloads
 * of pack, unpack, load and visualize with its own writer, reader or visual buffer. The byte-array
 * overloads instead check the array, wrap it, and delegate to those stream overloads. Each stream
 * method clamps cutVer and then handles the fields in a fixed order, stopping at the first failing
 * call.
 */
namespace net
{
    public class NanmanBattleCountryInfoEntry : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// The id is the first value in the encoding and the only 8-bit field. visualize shows it
        /// in hex, so 255 prints as 0xff.
        /// </summary>
        public byte bCountryID;
        /// <summary>
        /// Written and read in declaration order after the id. Each record therefore takes 1 + 4·4
        /// = 17 bytes at the written widths, which is the per-entry size the list encoding builds
        /// on.
        /// </summary>
        public uint dwLeftTreasureNum;
        public uint dwTotalTreasureNum;
        public uint dwLeftMusicianNum;
        public uint dwTotalMusicianNum;

        /// <summary>
        /// Does nothing, so a new entry has every field at 0. The list type's constructor relies on
        /// this to pre-fill its five slots.
        /// </summary>
        public NanmanBattleCountryInfoEntry()
        {
        }

        /// <summary>
        /// With both versions at 1, clamping maps every cutVer to 1. When called from the list
        /// type, cutVer is already clamped, so the clamp here changes nothing.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }


        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Checks happen before any writer exists: a null or empty array, or a size beyond its
            // length, is refused.
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);

            // buffer and usedSize change only on success; the returned buffer reference comes from
            // getBeginPtr.
            if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // 0 and any value above CURRVERSION both select version 1.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The method returns at the first failing write. Fields already written stay in the
            // writer, which matters when this entry is one of several being packed into a shared
            // list buffer.
            iRet = destBuf.writeUInt8(bCountryID);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwLeftTreasureNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwTotalTreasureNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwLeftMusicianNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwTotalMusicianNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // usedSize is copied from the reader even when iRet reports an error.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Fields are overwritten as they are read. After a failure partway through, the entry
            // holds new values up to that field and old values after it, and the list type stops
            // at that entry.
            iRet = srcBuf.readUInt8(ref bCountryID);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwLeftTreasureNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwTotalTreasureNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwLeftMusicianNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwTotalMusicianNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            return iRet;
        }


        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian runs on every call. Under the list type's load, the shared reader gets
            // this call once from the list and again from each of the five entries.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref bCountryID);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwLeftTreasureNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwTotalTreasureNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwLeftMusicianNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwTotalMusicianNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            return iRet;
        }


        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The id prints as two hex digits, while the four counters below print in decimal with
            // {0:d}.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bCountryID]","0x{0:x2}",bCountryID);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwLeftTreasureNum]","{0:d}",dwLeftTreasureNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwTotalTreasureNum]","{0:d}",dwTotalTreasureNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwLeftMusicianNum]","{0:d}",dwLeftMusicianNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwTotalMusicianNum]","{0:d}",dwTotalMusicianNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so the array
        /// overload never yields a size.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
  }
}
