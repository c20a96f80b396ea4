/*
 * Serializes one exchange record of nineteen fixed-size fields (six signed 32-bit, eight unsigned
 * 32-bit and five unsigned 8-bit) to and from TDR buffers, and renders it as text. Byte-array
 * overloads validate the array, wrap it in a reader or writer and call the buffer overloads.
 * CSResOpenExchangeTag calls those buffer overloads directly for each entry in its list, sharing
 * one buffer across all records. pack, unpack and load all walk the fields in declaration order
 * and stop at the first error; load differs from unpack only in calling disableEndian first. With
 * no length prefix or padding, a record occupies 61 bytes.
 */
using System;

namespace net
{
    /// <summary>
    /// No field is range-checked: any value of each field's type is written as is and accepted on
    /// read.
    /// </summary>
    public class ExchangeInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Declaration order is wire order, so field offsets follow from it: iMainTag at 0,
        /// iClassifyTag at 4, iSubTag at 8 and dwItemNo at 12. Moving or inserting a field means
        /// changing pack, unpack, load and visualize together, and it shifts every later offset.
        /// </summary>
        public int iMainTag;
        public int iClassifyTag;
        public int iSubTag;
        public UInt32 dwItemNo;
        /// <summary>
        /// The 8-bit fields sit between 32-bit ones without alignment padding. bColor at offset 16
        /// is followed directly by bPrefix at 17 and iSeq at 18, then bBind at 22 and bMoneyType at
        /// 23.
        /// </summary>
        public byte bColor;
        public byte bPrefix;
        public int iSeq;
        public byte bBind;
        public byte bMoneyType;
        /// <summary>
        /// dwMoneyCount occupies offsets 24 to 27. The three item number and count pairs follow it,
        /// filling offsets 28 to 51.
        /// </summary>
        public UInt32 dwMoneyCount;
        public UInt32 dwItemNo1;
        public UInt32 dwItemCount1;
        public UInt32 dwItemNo2;
        public UInt32 dwItemCount2;
        public UInt32 dwItemNo3;
        public UInt32 dwItemCount3;
        /// <summary>
        /// iNum at 52, bTimeCtrl at 56 and iTime at 57 to 60 close the record, giving 6 × 4 + 8 × 4
        /// + 5 × 1 = 61 bytes.
        /// </summary>
        public int iNum;
        public byte bTimeCtrl;
        public int iTime;

        /// <summary>
        /// The constructor sets nothing, so every field starts at zero. CSResOpenExchangeTag
        /// creates records this way before filling them through unpack or load.
        /// </summary>
        public ExchangeInfo()
        {
        }

        /// <summary>
        /// Both versions are 1. Because a list passes its own cutVer straight through, the record
        /// sees the same value after clamping.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        /// <summary>
        /// There is nothing to initialise, so this always returns TDR_NO_ERROR and leaves the
        /// fields as they are.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;

        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, and any size beyond the array length, such as size 64
            // for a 61-byte array. No writer is created in those cases.
            if ((null == buffer) || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The writer wraps the caller's array. After packing, getBeginPtr supplies the array
            // handed back through buffer.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);


            // buffer and usedSize are written only when every field packed; a successful pack of
            // one record reports usedSize 61. On error both keep the caller's values.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;

        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer 0, or any value above 1, becomes 1. For example, cutVer 3 from a caller is
            // packed as version 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // Each write is checked before the next one. The first failure returns its error code,
            // and the fields already written stay in destBuf.
            ret = destBuf.writeInt32(iMainTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = destBuf.writeInt32(iClassifyTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = destBuf.writeInt32(iSubTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            // The unsigned 32-bit fields use writeUInt32 and the signed ones use writeInt32. The
            // matching read calls in unpack and load must keep the same pairing.
            ret = destBuf.writeUInt32(dwItemNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            // writeUInt8 stores a single byte, so bColor and bPrefix together take offsets 16 and
            // 17.
            ret = destBuf.writeUInt8(bColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = destBuf.writeUInt8(bPrefix);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = destBuf.writeInt32(iSeq);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = destBuf.writeUInt8(bBind);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = destBuf.writeUInt8(bMoneyType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            // From here to dwItemCount3, seven UInt32 writes in a row cover offsets 24 to 51.
            ret = destBuf.writeUInt32(dwMoneyCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = destBuf.writeUInt32(dwItemNo1);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = destBuf.writeUInt32(dwItemCount1);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = destBuf.writeUInt32(dwItemNo2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = destBuf.writeUInt32(dwItemCount2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = destBuf.writeUInt32(dwItemNo3);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = destBuf.writeUInt32(dwItemCount3);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = destBuf.writeInt32(iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            // bTimeCtrl is the last single-byte field, at offset 56, directly before the 4-byte
            // iTime.
            ret = destBuf.writeUInt8(bTimeCtrl);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            // iTime is the final field. In a list packed by CSResOpenExchangeTag, the next
            // record's iMainTag follows straight after it.
            ret = destBuf.writeInt32(iTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;

        }


        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Same checks as in pack: a null array, an empty array, or a size over the array
            // length returns before any reading.
            if ((null == buffer) || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // usedSize is assigned even when unpack fails, showing how far the reader got. A clean
            // read of one record reports 61.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }


        /// <summary>
        /// Reads the nineteen fields in the order pack writes them. A failure midway leaves earlier
        /// fields overwritten and later ones unchanged, so the object can mix old and new values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // Each read result is checked before the next read, mirroring pack. Skipping a check
            // would let later reads run after an error.
            ret = srcBuf.readInt32(ref iMainTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref iClassifyTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref iSubTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt32(ref dwItemNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            // Byte fields are read with readUInt8 to match writeUInt8 in pack. Reading one of them
            // as 32-bit would shift every later field by three bytes.
            ret = srcBuf.readUInt8(ref bColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt8(ref bPrefix);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref iSeq);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt8(ref bBind);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt8(ref bMoneyType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt32(ref dwMoneyCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt32(ref dwItemNo1);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt32(ref dwItemCount1);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt32(ref dwItemNo2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt32(ref dwItemCount2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt32(ref dwItemNo3);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt32(ref dwItemCount3);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt8(ref bTimeCtrl);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            // Reading iTime completes the record. When called from a list, the reader is left
            // where the next record starts.
            ret = srcBuf.readInt32(ref iTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;

        }


        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Validates the array the same way as unpack before building the reader for load.
            if ((null == buffer) || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            // Reports the reader's used size whether or not load succeeded.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // When called from CSResOpenExchangeTag.load, that method has already called
            // disableEndian on the same reader, so it is called again here for each record.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // The read sequence below matches unpack field for field; only the disableEndian call
            // above differs.
            ret = srcBuf.readInt32(ref iMainTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref iClassifyTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref iSubTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt32(ref dwItemNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt8(ref bColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt8(ref bPrefix);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref iSeq);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt8(ref bBind);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt8(ref bMoneyType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt32(ref dwMoneyCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt32(ref dwItemNo1);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt32(ref dwItemCount1);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt32(ref dwItemNo2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt32(ref dwItemCount2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt32(ref dwItemNo3);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt32(ref dwItemCount3);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readUInt8(ref bTimeCtrl);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            // The last read. A full load advances the reader by 61 bytes, as unpack does.
            ret = srcBuf.readInt32(ref iTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;

        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A fresh TdrVisualBuf is used for each call. Its text is copied into buffer even when
            // rendering fails, so a partial dump can be returned.
            TdrVisualBuf iRet = new TdrVisualBuf();

            TdrError.ErrorType ret = visualize(ref iRet, indent, separator);

            buffer = iRet.getVisualBuf();
            return ret;

        }


        /// <summary>
        /// Prints every field, including zero-valued ones, at the indent the caller gives. Nesting
        /// depth is decided by the caller; CSResOpenExchangeTag passes indent + 1 for each record.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            // Signed, unsigned and byte fields all use the same {0:d} decimal format, so a byte
            // prints as a number from 0 to 255.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMainTag]", "{0:d}", iMainTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iClassifyTag]", "{0:d}", iClassifyTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSubTag]", "{0:d}", iSubTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemNo]", "{0:d}", dwItemNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bColor]", "{0:d}", bColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPrefix]", "{0:d}", bPrefix);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSeq]", "{0:d}", iSeq);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBind]", "{0:d}", bBind);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMoneyType]", "{0:d}", bMoneyType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMoneyCount]", "{0:d}", dwMoneyCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemNo1]", "{0:d}", dwItemNo1);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemCount1]", "{0:d}", dwItemCount1);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemNo2]", "{0:d}", dwItemNo2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemCount2]", "{0:d}", dwItemCount2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemNo3]", "{0:d}", dwItemNo3);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemCount3]", "{0:d}", dwItemCount3);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNum]", "{0:d}", iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTimeCtrl]", "{0:d}", bTimeCtrl);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            // The last line of the dump. A failure on any earlier print returns before this field
            // is printed.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTime]", "{0:d}", iTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;

        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // Rejects an empty array, or a size over its length, before building a reader.
            if ((0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// The record has no size field, so this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
        /// without reading srcBuf or setting sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
