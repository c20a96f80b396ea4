/*
 * Defines four message records that turn themselves into bytes and back through the Tdr buffer
 * types, and that can print their fields as text. Each class follows the same path: a byte-array
 * wrapper checks the array and size, builds a TdrWriteBuf or TdrReadBuf, and hands it to an
 * overload that clamps cutVer and then writes or reads the fields in their declared order. Any
 * field step that fails stops the work at once and passes its error code back up.
 * ShenBingBreedActData holds a counted array of ShenBingBreedActNode and makes each element pack,
 * unpack, load or print itself on the same buffer, so the bytes of the nodes follow the header
 * with nothing between them. The load path differs from unpack: it calls disableEndian on the read
 * buffer first, and for the array it always reads ten nodes.
 */
using System;


namespace net
{
    /// <summary>
    /// Serialized record of three fields written in the order dwItemNo, nItemCnt, bBindAttr. They
    /// take 4 + 2 + 1 = 7 bytes per item.
    /// </summary>
    public class CSBenefitItem : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer argument. Because both are 1, every
        /// accepted cutVer is clamped to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public uint dwItemNo;
        public Int16 nItemCnt;
        public byte bBindAttr;
        /// <summary>
        /// Returns TDR_NO_ERROR and changes no field, so the field defaults of a new object stay in
        /// place.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        #region Pack and Unpack
        /// <summary>
        /// The caller must pass a non-null, non-empty buffer and a size no larger than its length.
        /// The ref buffer and usedSize are only written back when packing succeeds, so on failure
        /// usedSize keeps the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // This takes the array back from the write buffer, because the caller's reference
                // is replaced with whatever getBeginPtr returns.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes the fields in a fixed order that unpack and load read back in the same order.
        /// Reordering or retyping a line here would break the match with the readers.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // A cutVer of 0 or above CURRVERSION means the current version. For example, 0 becomes
            // 1, 7 becomes 1 and 1 stays 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // With both constants at 1 the clamp above always leaves cutVer at 1, so this error
            // can only be returned if BASEVERSION is raised.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The widths follow the field types: 4 bytes unsigned, then 2 bytes signed, then 1
            // byte.
            iRet = destBuf.writeUInt32(dwItemNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt16(nItemCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bBindAttr);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// Checks the buffer the same way pack does. usedSize is set from the read buffer whether
        /// or not unpacking succeeded.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // This is assigned even when iRet is an error, so the caller receives whatever count
            // the read buffer reports at the point of failure.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the three fields straight into this object in pack's order. If one read fails, the
        /// fields read before it already hold their new values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt32(ref dwItemNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref nItemCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bBindAttr);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }
        #endregion

        #region Load and Save from Network
        /// <summary>
        /// Network entry point that mirrors unpack but routes through the load overload.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }


            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);


            usedSize = srcBuf.getUsedSize();


            return iRet;
        }

        /// <summary>
        /// Same field order and widths as unpack. The only difference is the disableEndian call
        /// made on the buffer before any read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // The call is made on the shared buffer object, so any nested reads that use this
            // buffer afterwards run with it in effect as well.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt32(ref dwItemNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref nItemCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bBindAttr);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }
        #endregion

        #region print information
        /// <summary>
        /// Builds a new TdrVisualBuf, fills it through the other overload, and hands back its text
        /// even if an error code is returned.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();


            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The text is copied out regardless of iRet, so after a failure the caller gets the
            // fields printed up to that point.
            buffer = destBuf.getVisualBuf();


            return iRet;
        }

        /// <summary>
        /// Prints one labelled line per field, using the {0:d} format, at the given indent and
        /// separator. It stops at the first failing print.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable
                (
                    ref destBuf,
                    indent, separator,
                    "[dwItemNo]",
                    "{0:d}", dwItemNo
                 );

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable
                (
                    ref destBuf,
                    indent, separator,
                    "[nItemCnt]",
                    "{0:d}", nItemCnt
                 );

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable
                (
                    ref destBuf,
                    indent, separator,
                    "[bBindAttr]",
                    "{0:d}", bBindAttr
                 );

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }
        #endregion

        /// <summary>
        /// Rejects an empty array or a size larger than the array. Otherwise it always yields
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO from the other overload and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// No size prefix is defined for this record, so this always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    };

    /// <summary>
    /// Two-byte element of the ShenBingBreedActData array, laid out as bActNo then bActStat, one
    /// byte each.
    /// </summary>
    public class ShenBingBreedActNode : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public byte bActNo;
        public byte bActStat;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        #region Pack and Unpack
        /// <summary>
        /// Packs this node into a caller array. The buffer and usedSize are replaced only when
        /// packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// The two bytes are written in an order that unpack and load rely on. When the node is
        /// packed as part of ShenBingBreedActData, it writes at the parent's current position.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // A one-byte field, so it contributes exactly one byte to the 2-byte node.
            iRet = destBuf.writeUInt8(bActNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bActStat);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// Checks the array, then unpacks, and sets usedSize from the read buffer even when an
        /// error is returned.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads bActNo then bActStat. Inside the parent's loop each call consumes the next 2 bytes
        /// of the shared read buffer.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref bActNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bActStat);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }
        #endregion

        #region Load and Save from Network
        /// <summary>
        /// Wraps the caller array in a TdrReadBuf and loads from it. usedSize is reported whether
        /// or not loading succeeded.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }


            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);


            usedSize = srcBuf.getUsedSize();


            return iRet;
        }

        /// <summary>
        /// Calls disableEndian on the buffer, then reads the same two bytes as unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref bActNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bActStat);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }
        #endregion

        #region print information
        /// <summary>
        /// Returns the printed text of both fields along with the status of the print.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();


            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();


            return iRet;
        }

        /// <summary>
        /// The parent's visualize calls this with indent raised by one, unless the indent is
        /// negative, in which case it passes the indent unchanged.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable
                (
                    ref destBuf,
                    indent, separator,
                    "[bActNo]",
                    "{0:d}", bActNo
                 );

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable
                (
                    ref destBuf,
                    indent, separator,
                    "[bActStat]",
                    "{0:d}", bActStat
                 );

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }
        #endregion

        /// <summary>
        /// Returns INVALID_BUFFER_PARAMETER for an empty or oversized range, and otherwise the
        /// fixed result of the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// This record carries no size prefix, so the result is always
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    };

    /// <summary>
    /// Record with a header of two Int32 fields and a one-byte count, followed by bActNum nodes of
    /// 2 bytes each. The count is limited to 10.
    /// </summary>
    public class ShenBingBreedActData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Written and read first, as a signed 4-byte value.
        /// </summary>
        public Int32 iActTimeStamp;
        public Int32 iBreedValue;
        /// <summary>
        /// Sets how many astAct entries pack, unpack and visualize handle. Any value above 10 makes
        /// those calls fail with TDR_ERR_REFER_SURPASS_COUNT.
        /// </summary>
        public byte bActNum;

        /// <summary>
        /// Holds at least ten nodes after construction. Entries at index bActNum and above are
        /// ignored by pack and visualize.
        /// </summary>
        public ShenBingBreedActNode[] astAct;    //此成员个数等于bActNum
        /// <summary>
        /// Fills all ten slots with new nodes. Because of this, pack and unpack can index any slot
        /// below a valid bActNum without a null check.
        /// </summary>
        public ShenBingBreedActData()
        {
            astAct = new ShenBingBreedActNode[10];
            for (int i = 0; i < 10; ++i)
            {
                astAct[i] = new ShenBingBreedActNode();
            }
        }
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        #region Pack and Unpack
        /// <summary>
        /// Checks the array, packs the header and the counted nodes, and only on success writes
        /// back the buffer and the used size.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// A worked layout: with bActNum = 3 the output is 4 + 4 + 1 header bytes plus 3 × 2 node
        /// bytes, 15 bytes in all.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The header goes out before the count is checked. A failing count check therefore
            // still leaves these bytes in destBuf, but the byte-array wrapper then reports no used
            // size.
            iRet = destBuf.writeInt32(iActTimeStamp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iBreedValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bActNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //check the variable sized-array reference's valid
            if (10 < bActNum)
            {
                // A count of 11 or more is refused here, after the header has already been
                // written, and no node is packed.
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            //check the variable sized-array reference's conflit
            if (astAct.Length < bActNum)
            {
                // This catches an astAct array that is shorter than bActNum, for example one
                // replaced from outside with a 2-element array while bActNum is 3.
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first bActNum nodes are packed, each appending its 2 bytes to the same
            // destBuf in index order.
            for (int i = 0; i < bActNum; i++)
            {
                iRet = astAct[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Unpacks the header and the counted nodes from a caller array. usedSize is set even when
        /// an error is returned.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the header in pack's order, checks the count, makes sure there are enough slots,
        /// then reads bActNum nodes. Fields that were read before a failure keep their new values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iActTimeStamp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBreedValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count is read before the nodes, so it sets how many 2-byte node records the loop
            // below consumes.
            iRet = srcBuf.readUInt8(ref bActNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //check the variable sized-array reference's valid
            if (10 < bActNum)
            {
                // A count above 10 stops the unpack with the header already stored in this object
                // and no node read.
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            //check the variable sized-array reference's current version
            if (astAct.Length < bActNum)
            {
                // A larger array is allocated only when the current one is too short. Since the
                // constructor makes ten slots and bActNum is limited to 10, this applies only if
                // astAct was replaced with a shorter array.
                astAct = new ShenBingBreedActNode[bActNum];
                for (int i = 0; i < bActNum; ++i)
                {
                    astAct[i] = new ShenBingBreedActNode();
                }
            }

            // Nodes at index bActNum and above are left as they were, so data from an earlier,
            // longer message can remain in those slots.
            for (int i = 0; i < bActNum; i++)
            {
                iRet = astAct[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        #endregion

        #region Load and Save from Network
        /// <summary>
        /// Loads from a caller array through the load overload and reports the read buffer's used
        /// size whatever the result.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }


            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);


            usedSize = srcBuf.getUsedSize();


            return iRet;
        }

        /// <summary>
        /// Unlike unpack, this path does not check bActNum against 10 and always reads ten nodes.
        /// With any count, it consumes 4 + 4 + 1 + 10 × 2 = 29 bytes on success.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iActTimeStamp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBreedValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count is stored in this object, but the node loop below does not depend on it.
            iRet = srcBuf.readUInt8(ref bActNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            //check the variable sized-array reference's current version
            if (astAct.Length < 10)
            {
                // Makes sure ten slots exist before the fixed-length read. This runs only if
                // astAct was replaced with a shorter array.
                astAct = new ShenBingBreedActNode[10];
                for (int i1 = 0; i1 < 10; ++i1)
                {
                    astAct[i1] = new ShenBingBreedActNode();
                }
            }
            // Each node's load also calls disableEndian on the same buffer before reading its two
            // bytes.
            for (int i = 0; i < 10; i++)
            {
                iRet = astAct[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        #endregion

        #region print information
        /// <summary>
        /// Builds a new visual buffer, prints the header and nodes into it, and returns the text
        /// even when an error is returned.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();


            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();


            return iRet;
        }

        /// <summary>
        /// Prints the three header fields, then each counted node under an [astAct] entry, stopping
        /// at the first failing print.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable
                (
                    ref destBuf,
                    indent, separator,
                    "[iActTimeStamp]",
                    "{0:d}", iActTimeStamp
                 );

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable
                (
                    ref destBuf,
                    indent, separator,
                    "[iBreedValue]",
                    "{0:d}", iBreedValue
                 );

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable
                (
                    ref destBuf,
                    indent, separator,
                    "[bActNum]",
                    "{0:d}", bActNum
                 );

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            //check the variable sized-array reference's valid
            if (10 < bActNum)
            {
                // The header lines have already been printed when this error is returned, so the
                // text holds them but no node.
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first bActNum entries are printed. The loop expects astAct to have at least
            // that many slots.
            for (int i = 0; i < bActNum; i++)
            {
                // A null slot is skipped without printing its [astAct] line, so the index numbers
                // printed can have gaps.
                if (null == astAct[i])
                {
                    continue;
                }

                // Writes the [astAct] label with index i before the node's own fields are printed
                // below it.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAct]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is passed to the node unchanged, while a zero or positive
                // indent is raised by one. For example, indent 0 prints the node's fields at 1,
                // and indent -1 stays at -1.
                if (0 > indent)
                {
                    iRet = astAct[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astAct[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            return iRet;
        }
        #endregion

        /// <summary>
        /// Returns INVALID_BUFFER_PARAMETER for an empty or oversized range, and otherwise the
        /// fixed result of the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// No size prefix is defined for this record, so this always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    };

    /// <summary>
    /// Same two one-byte fields and the same 2-byte layout as ShenBingBreedActNode, with identical
    /// pack, unpack, load and print logic, so bytes written by either class can be read by the
    /// other.
    /// </summary>
    public class CSShenBingBreedActNode : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public byte bActNo;
        public byte bActStat;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        #region Pack and Unpack
        /// <summary>
        /// Packs the node into a caller array. The buffer and used size are written back only on
        /// success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes bActNo then bActStat. After the version clamp, the only possible errors come from
        /// the buffer writes.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeUInt8(bActNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bActStat);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// Validates the array, unpacks both bytes, and reports usedSize even after a failed read.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the fields in pack's order. If the second read fails, bActNo already holds its new
        /// value.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref bActNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bActStat);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }
        #endregion

        #region Load and Save from Network
        /// <summary>
        /// Loads from a caller array through the load overload below and reports the used size
        /// whatever the result.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }


            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);


            usedSize = srcBuf.getUsedSize();


            return iRet;
        }

        /// <summary>
        /// Calls disableEndian, then reads the same two bytes as unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref bActNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bActStat);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }
        #endregion

        #region print information
        /// <summary>
        /// Returns the printed field text together with the status, filling the string even when an
        /// error occurs.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();


            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();


            return iRet;
        }

        /// <summary>
        /// Prints bActNo and bActStat as decimal values at the given indent, stopping at the first
        /// failed print.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable
                (
                    ref destBuf,
                    indent, separator,
                    "[bActNo]",
                    "{0:d}", bActNo
                 );

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable
                (
                    ref destBuf,
                    indent, separator,
                    "[bActStat]",
                    "{0:d}", bActStat
                 );

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }
        #endregion

        /// <summary>
        /// Returns INVALID_BUFFER_PARAMETER for an empty or oversized range, and otherwise the
        /// fixed result of the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// This record has no size prefix, so the call always fails with
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    };
}
