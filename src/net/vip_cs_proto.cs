/*
 * Serializes four message records for a binary protocol: two notification payloads made of plain
 * scalar fields, an award-list notification built from nested award records, and a one-byte
 * request. Each class keeps its data in public fields and offers paired entry points for pack,
 * unpack and load. The byte[] forms check the array, wrap it in a reader or writer, delegate to
 * the overload that takes the buffer object, and report the bytes used. Fields go on the wire in
 * declaration order with no tags, so pack, unpack and load must keep the same order. Every method
 * returns an error code and stops at the first step that does not return TDR_NO_ERROR; visualize
 * renders fields as labeled text rows.
 */
namespace net
{
    /// <summary>
    /// Two 32-bit integers, written as iVipFlag then iXinyueLevel, so a packed record takes two
    /// writeInt32 calls and nothing else.
    /// </summary>
    public class CSSnsNotifyQQVipInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public int iVipFlag;
        public int iXinyueLevel;

        public CSSnsNotifyQQVipInfo()
        {
        }

        /// <summary>
        /// Both versions are 1, so the cutVer clamp in pack, unpack and load turns any request into
        /// 1: 0 becomes 1, 7 becomes 1, 1 stays 1. The too-small branch can only trigger if
        /// BASEVERSION is raised above 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        #region ITdr成员
        /// <summary>
        /// Returns success without touching any field; initial values come from the field defaults
        /// and the constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// size is how many bytes of buffer may be used and must not exceed its length. On success
        /// buffer is reassigned from destBuf.getBeginPtr() and usedSize is set. On failure both are
        /// left as they were, so callers must check the result before trusting usedSize.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null array, a zero-length array, or a size larger than the array (for
            // example size 10 on an 8-byte array) before any byte is written.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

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
        /// Writes into a caller-owned TdrWriteBuf, so an enclosing record can append this one to
        /// the same stream. A failing write returns at once, and fields written before it stay in
        /// the buffer.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means "current", and anything newer than CURRVERSION is lowered to it,
            // so callers cannot ask for a layout this class does not know.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Order must match unpack and load: iVipFlag first, then iXinyueLevel.
            iRet = destBuf.writeInt32(iVipFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iXinyueLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Unlike pack, usedSize is set even when unpacking fails, so it reports how far the reader
        /// got before the failing read.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Overwrites the fields in place. If the second read fails, iVipFlag already holds the new
        /// value while iXinyueLevel still has its previous one, so a failed unpack can leave the
        /// object half updated.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Reads in the same order pack writes; swapping these two reads would exchange the two
            // values without any error being reported.
            iRet = srcBuf.readInt32(ref iVipFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iXinyueLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Same wrapper shape as unpack, but it calls the load overload, whose reading differs only
        /// in the disableEndian call.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // load matches unpack field for field. The one difference is this call on the reader
            // before any read, which makes the load and unpack paths read the same bytes in
            // different ways.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iVipFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iXinyueLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Renders into a fresh TdrVisualBuf and copies its text into buffer even when a row
        /// failed, so partial output comes back together with the error code.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf hostBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref hostBuf, indent, separator);
            buffer = hostBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Writes one row per field, labeled with the bracketed field name and formatted with {0:d}
        /// as a decimal integer; the indent and separator are passed unchanged to every row.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVipFlag]", "{0:d}", iVipFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iXinyueLevel]", "{0:d}", iXinyueLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Unlike the other byte[] entry points, this one has no null test, so a null buffer makes
        /// GetLength throw NullReferenceException. Otherwise it wraps the array and forwards to the
        /// reader overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;

        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo, so callers
        /// cannot use it to learn a record length from the bytes.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        #endregion

    }

    /// <summary>
    /// Holds a single byte, so the packed form is exactly one writeUInt8.
    /// </summary>
    public class CSSnsNotifyGameCenterInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Stored as a raw byte; no method here limits it to 0 or 1, and visualize prints whatever
        /// value it holds.
        /// </summary>
        public byte bStartFromGameCenter;

        public CSSnsNotifyGameCenterInfo()
        {
        }

        /// <summary>
        /// As in the other records, both versions are 1, so every cutVer is clamped to 1 and the
        /// version check never fails with these values.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        #region ITdr成员
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// On success buffer is reassigned from the writer and usedSize becomes the bytes written
        /// (one, if the writer started empty); on failure neither out value is touched.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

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
        /// The clamped cutVer is not used after the checks, because this record has only one
        /// version of its layout.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // This single byte is the whole payload; any error from the writer is returned as is.
            iRet = destBuf.writeUInt8(bStartFromGameCenter);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// usedSize is assigned even when unpack fails, reflecting whatever the reader consumed.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// An input with no byte left to read makes readUInt8 return an error, which is passed
        /// straight back to the caller.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref bStartFromGameCenter);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Validates the array like the other wrappers, then reads through the load path.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // A one-byte field has no byte order, but the reader is still switched before reading
            // so this record follows the same load path as the others.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref bStartFromGameCenter);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Returns the rendered text through buffer regardless of the result code.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf hostBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref hostBuf, indent, separator);
            buffer = hostBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints the byte as a decimal number under the label [bStartFromGameCenter].
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStartFromGameCenter]", "{0:d}", bStartFromGameCenter);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// A null buffer is not screened here, so GetLength throws before the size check.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;

        }

        /// <summary>
        /// Always returns the not-set error; sizeInfo is left as the caller passed it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        #endregion

    }

    /// <summary>
    /// Award record with a fixed layout: a flag byte, four AwardItemBrief entries from stAward,
    /// four from stAwardShow, then bAwardGotFlag. The counts of 4 are built into the loops and are
    /// not sent on the wire.
    /// </summary>
    public class JoinVipAwardInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public byte bIsSuper;
        /// <summary>
        /// Indexed 0 to 3 directly by pack, unpack, load and visualize; an array shorter than four
        /// makes them throw IndexOutOfRangeException.
        /// </summary>
        public AwardItemBrief[] stAward;
        /// <summary>
        /// Same fixed length of four as stAward and always serialized right after it.
        /// </summary>
        public AwardItemBrief[] stAwardShow;
        public byte bAwardGotFlag;

        /// <summary>
        /// Fills every slot of both arrays with a new AwardItemBrief so the fixed loops have
        /// objects to call into. pack, unpack and load call each slot without a null test, so a
        /// null element would throw NullReferenceException.
        /// </summary>
        public JoinVipAwardInfo()
        {
            stAward = new AwardItemBrief[4];
            for (int i = 0; i < 4; ++i)
            {
                stAward[i] = new AwardItemBrief();
            }
            stAwardShow = new AwardItemBrief[4];
            for (int i = 0; i < 4; ++i)
            {
                stAwardShow[i] = new AwardItemBrief();
            }
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        #region ITdr成员
        /// <summary>
        /// Does nothing to the nested arrays; they are already filled by the constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// On success buffer and usedSize come from the writer after the flag byte, eight nested
        /// records and the final byte have all been written.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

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
        /// Nested records receive the already clamped cutVer, so children are written at the same
        /// version as this record. The first child that fails stops the whole pack with that
        /// child's error.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeUInt8(bIsSuper);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // All of stAward (slots 0 to 3) is written before any of stAwardShow; reordering these
            // loops changes the wire layout.
            for (int i = 0; i < 4; ++i)
            {
                iRet = stAward[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            for (int i = 0; i < 4; ++i)
            {
                iRet = stAwardShow[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // The trailing flag goes after all eight nested records, so a reader must consume
            // every award entry before it reaches this byte.
            iRet = destBuf.writeUInt8(bAwardGotFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// usedSize reports progress even on failure, which can point into the middle of a nested
        /// record.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads into the existing AwardItemBrief objects instead of allocating new ones, so both
        /// arrays must already hold four non-null entries, as the constructor provides.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref bIsSuper);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The loops mirror pack exactly: four stAward entries, then four stAwardShow entries.
            for (int i = 0; i < 4; ++i)
            {
                iRet = stAward[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            for (int i = 0; i < 4; ++i)
            {
                iRet = stAwardShow[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = srcBuf.readUInt8(ref bAwardGotFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Calls load on every child rather than unpack, so the whole nested tree is read along the
        /// load path.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref bIsSuper);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A failure inside slot i returns at once; slots before i hold new data, and later
            // slots keep their old contents.
            for (int i = 0; i < 4; ++i)
            {
                iRet = stAward[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            for (int i = 0; i < 4; ++i)
            {
                iRet = stAwardShow[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = srcBuf.readUInt8(ref bAwardGotFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf hostBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref hostBuf, indent, separator);
            buffer = hostBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// For each array element it prints an index row under the array label, then the element's
        /// own fields one level deeper. A negative indent is passed to children unchanged instead
        /// of being incremented: indent -1 stays -1, while indent 0 becomes 1.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsSuper]", "{0:d}", bIsSuper);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            for (int i = 0; i < 4; ++i)
            {
                // Null slots are skipped in the text output, so visualize tolerates gaps that
                // pack, unpack and load would throw on.
                if (null == stAward[i])
                    continue;
                // The last two arguments pass the slot number and true, so the index is printed in
                // place of a formatted value.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAward]", (int)(i), true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                if (0 > indent)
                    iRet = stAward[i].visualize(ref destBuf, indent, separator);
                else
                    iRet = stAward[i].visualize(ref destBuf, indent + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            for (int i = 0; i < 4; ++i)
            {
                if (null == stAwardShow[i])
                    continue;
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAwardShow]", (int)(i), true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                if (0 > indent)
                    iRet = stAwardShow[i].visualize(ref destBuf, indent, separator);
                else
                    iRet = stAwardShow[i].visualize(ref destBuf, indent + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAwardGotFlag]", "{0:d}", bAwardGotFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Same unguarded GetLength call as the other getSizeInfo wrappers; a null array throws.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;

        }

        /// <summary>
        /// Returns the not-set error without reading srcBuf.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        #endregion

    }

    /// <summary>
    /// Counted list of JoinVipAwardInfo records: a one-byte count, bEntryCnt, followed by that many
    /// entries, with the count capped at 2.
    /// </summary>
    public class CSSnsNotifyJoinVipAwardInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Number of entries actually used. pack and unpack follow it rather than the array length,
        /// and visualize shows only this many entries.
        /// </summary>
        public byte bEntryCnt;
        /// <summary>
        /// Starts with two entries. pack needs at least bEntryCnt elements; unpack replaces the
        /// array only when it is too short.
        /// </summary>
        public JoinVipAwardInfo[] astAwardInfo;

        /// <summary>
        /// Preallocates the largest allowed count so an unpack of up to two entries reuses these
        /// objects without allocating.
        /// </summary>
        public CSSnsNotifyJoinVipAwardInfo()
        {
            astAwardInfo = new JoinVipAwardInfo[2];
            for (int i = 0; i < 2; ++i)
            {
                astAwardInfo[i] = new JoinVipAwardInfo();
            }
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        #region ITdr成员
        /// <summary>
        /// Resets nothing; bEntryCnt keeps its default until it is set or unpacked.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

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
        /// Writes the count byte and then only the first bEntryCnt entries, so unused slots never
        /// reach the wire.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count byte is written before it is checked. With bEntryCnt 3 the method returns
            // TDR_ERR_REFER_SURPASS_COUNT with that byte already in destBuf.
            iRet = destBuf.writeUInt8(bEntryCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Valid range is 0 to 2: a count of 0 packs only the count byte, and 2 packs both
            // entries.
            if (2 < bEntryCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // If the array was replaced with a shorter one (for example length 1 with bEntryCnt
            // 2), pack returns TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing past the end.
            if (astAwardInfo.Length < bEntryCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (int i = 0; i < bEntryCnt; ++i)
            {
                iRet = astAwardInfo[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        /// <summary>
        /// On an out-of-range count, usedSize shows that only the count byte was consumed.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the count first, then exactly that many entries, reusing existing objects where
        /// possible.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref bEntryCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A count of 3 or more is rejected after only the count byte has been consumed.
            if (2 < bEntryCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Grows the array to exactly bEntryCnt only when it is too short. Otherwise the
            // existing objects are reused, and slots at or past bEntryCnt keep what they held:
            // after unpacking a count of 1 into a two-element array, slot 1 is untouched.
            if (astAwardInfo.Length < bEntryCnt)
            {
                astAwardInfo = new JoinVipAwardInfo[(int)bEntryCnt];
                for (int __i = 0; __i < bEntryCnt; ++__i)
                {
                    astAwardInfo[__i] = new JoinVipAwardInfo();
                }
            }
            // Each entry unpacks its own fixed layout in turn; a failure in entry i leaves earlier
            // entries updated and bEntryCnt already set to the new count.
            for (int i = 0; i < bEntryCnt; ++i)
            {
                iRet = astAwardInfo[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        /// <summary>
        /// Same validation and usedSize reporting as unpack, but reading through load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // The count and every nested entry are read on the load path, since the children also
            // have load called on them.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // load reads the count but applies no upper-bound check to it, and the loop below
            // ignores it.
            iRet = srcBuf.readUInt8(ref bEntryCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Makes sure two entries exist, because load always reads two whatever the count.
            if (astAwardInfo.Length < 2)
            {
                astAwardInfo = new JoinVipAwardInfo[2];
                for (int __i = 0; __i < 2; ++__i)
                {
                    astAwardInfo[__i] = new JoinVipAwardInfo();
                }
            }
            // Always reads both slots, so the load layout has a fixed size: a count of 0 still
            // consumes two full JoinVipAwardInfo records. This differs from the counted layout
            // that unpack reads.
            for (int i = 0; i < 2; ++i)
            {
                iRet = astAwardInfo[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        /// <summary>
        /// Text is returned through buffer even when the count check below fails.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf hostBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref hostBuf, indent, separator);
            buffer = hostBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints the count row first, then fails with TDR_ERR_REFER_SURPASS_COUNT for counts above
        /// 2, so the output then holds only that row; otherwise it shows the first bEntryCnt
        /// entries.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bEntryCnt]", "{0:d}", bEntryCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (2 < bEntryCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < bEntryCnt; ++i)
            {
                // Null entries are skipped in the output rather than rendered.
                if (null == astAwardInfo[i])
                    continue;
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAwardInfo]", (int)(i), true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // A negative indent is passed through unchanged; otherwise nested fields are
                // indented one level deeper than the index row.
                if (0 > indent)
                    iRet = astAwardInfo[i].visualize(ref destBuf, indent, separator);
                else
                    iRet = astAwardInfo[i].visualize(ref destBuf, indent + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        /// <summary>
        /// A null buffer is not screened; GetLength throws before the size comparison.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;

        }

        /// <summary>
        /// Always reports that no size info is set, and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        #endregion

    }


    /// <summary>
    /// One-byte request payload made of bIsSuper alone, so its packed form is a single writeUInt8.
    /// </summary>
    public class CSSnsReqGetJoinVipAward : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Carried as a raw byte with no range check in any method; visualize prints it as a
        /// decimal number.
        /// </summary>
        public byte bIsSuper;

        public CSSnsReqGetJoinVipAward()
        {
        }

        /// <summary>
        /// Both versions are 1, so any cutVer passed in is clamped to 1 before the byte is read or
        /// written.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        #region ITdr成员
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// On success buffer is reassigned from the writer and usedSize covers the single byte
        /// written; on failure both are left unchanged.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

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
        /// Clamps cutVer and writes the single byte; there are no nested records to pass the
        /// version to.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeUInt8(bIsSuper);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// usedSize is assigned whether or not the read succeeded.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// A reader with no byte left makes readUInt8 return an error, which becomes this method's
        /// result.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref bIsSuper);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Same checks as unpack, then reads through load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Switches the reader before the single read, matching the other load methods in this
            // file.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref bIsSuper);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Wraps the reader overload and returns its text even on error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf hostBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref hostBuf, indent, separator);
            buffer = hostBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints a single row labeled [bIsSuper] in decimal.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsSuper]", "{0:d}", bIsSuper);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// No null test here; a null buffer throws from GetLength.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;

        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without assigning sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        #endregion

    }

}
