/*
 * Defines five small records that move between a byte array and their public fields. pack writes
 * the fields in declaration order to a TdrWriteBuf, and unpack reads them back from a TdrReadBuf
 * in the same order. load reads the same layout after calling disableEndian on the reader, and
 * visualize prints each field as a labelled line. Every byte[] overload checks that the array is
 * non-empty and that size fits within it, wraps the array in a buffer object and delegates to its
 * buffer-based twin. SummonKillTaskNode holds a count byte and up to two SummonKillTaskData
 * entries, passing one shared buffer to each entry so the entries follow the count in one stream,
 * and each method returns the first non-success TdrError code it meets.
 */
namespace net
{
    /// <summary>
    /// Entry holding a 64-bit ullSummonNpcGID and a one-byte bKilled, packed as those two values in
    /// that order with no header or length, so a reader must already know where an entry starts.
    /// </summary>
    public class SummonKillTaskData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cut version accepted by every pack, unpack and
        /// load in this class; with both at 1 there is a single layout.
        /// </summary>
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
        public ulong ullSummonNpcGID;
        /// <summary>
        /// Written and read as one unsigned byte, so any value from 0 to 255 round-trips; nothing
        /// here limits it to 0 or 1.
        /// </summary>
        public byte bKilled;

        /// <summary>
        /// Returns success without touching any field, so a reused instance keeps its old
        /// ullSummonNpcGID and bKilled; it does not reset anything.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// The array must be non-null, non-empty and at least size long, otherwise
        /// TDR_ERR_INVALID_BUFFER_PARAMETER is returned before anything is written.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer != null && buffer.GetLength(0) != 0 && size <= buffer.GetLength(0))
            {
                var destBuf = new TdrWriteBuf(ref buffer, size);
                var errorType = pack(ref destBuf, cutVer);
                if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
                {
                    // buffer and usedSize are updated only on success; after any error both stay
                    // exactly as the caller passed them, so usedSize says nothing about a failed
                    // call.
                    buffer = destBuf.getBeginPtr();
                    usedSize = destBuf.getUsedSize();
                }

                return errorType;
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            var errorType = TdrError.ErrorType.TDR_NO_ERROR;
            // Normalises cutVer: 0, or any value above CURRVERSION, becomes CURRVERSION. With both
            // versions at 1, inputs of 0, 1 and 7 all end up as 1 before the BASEVERSION test.
            if (cutVer == 0U || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // The order of these two writes is the wire layout and must match unpack and load;
            // swapping them would make every reader take the byte as the first part of the 64-bit
            // value.
            errorType = destBuf.writeUInt64(ullSummonNpcGID);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            errorType = destBuf.writeUInt8(bKilled);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            return errorType;
        }

        /// <summary>
        /// Unlike pack, usedSize is assigned from the reader whether or not the read succeeded, so
        /// after an error it reports where the reader stopped.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer != null && buffer.GetLength(0) != 0 && size <= buffer.GetLength(0))
            {
                var srcBuf = new TdrReadBuf(ref buffer, size);
                var errorType = unpack(ref srcBuf, cutVer);
                usedSize = srcBuf.getUsedSize();
                return errorType;
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            var errorType = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0U || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // ullSummonNpcGID is overwritten before bKilled is read, so if the second read fails
            // the instance is left with a new GID and its old bKilled.
            errorType = srcBuf.readUInt64(ref ullSummonNpcGID);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            errorType = srcBuf.readUInt8(ref bKilled);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            return errorType;
        }

        /// <summary>
        /// Same array checks and usedSize handling as unpack, but it routes to the load path, which
        /// switches the reader's endian mode first.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer != null && buffer.GetLength(0) != 0 && size <= buffer.GetLength(0))
            {
                var srcBuf = new TdrReadBuf(ref buffer, size);
                var errorType = load(ref srcBuf, cutVer);
                usedSize = srcBuf.getUsedSize();
                return errorType;
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian runs on the caller's reader before any read, and this method does not
            // re-enable it, so later reads from the same TdrReadBuf also happen in that mode.
            srcBuf.disableEndian();
            var errorType = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0U || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            errorType = srcBuf.readUInt64(ref ullSummonNpcGID);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            errorType = srcBuf.readUInt8(ref bKilled);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            return errorType;
        }

        /// <summary>
        /// Builds a fresh TdrVisualBuf and copies its text into buffer whatever the result, so
        /// after an error buffer holds the lines printed before the failing field.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            var destBuf = new TdrVisualBuf();
            var errorType = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return errorType;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            var errorType = TdrError.ErrorType.TDR_NO_ERROR;
            // Each field becomes one printVariable call that uses its bracketed name as the label
            // and {0:d} as the format, giving decimal output for both the ulong and the byte.
            errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSummonNpcGID]", "{0:d}",
                new object[1] { ullSummonNpcGID });
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bKilled]", "{0:d}",
                new object[1] { bKilled });
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            return errorType;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Only the length and size are checked, not null: GetLength is called directly on
            // buffer, so callers must pass a real array.
            if (buffer.GetLength(0) != 0 && size <= buffer.GetLength(0))
            {
                var srcBuf = new TdrReadBuf(ref buffer, size);
                return getSizeInfo(srcBuf, ref sizeInfo);
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without assigning sizeInfo, so the caller's
            // value is unchanged and no size can be obtained for this entry.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Count plus a fixed array of two SummonKillTaskData slots. The packed form is the count byte
    /// followed by that many entries; a count of 2 gives one byte, then two pairs each made of a
    /// 64-bit value and a byte.
    /// </summary>
    public class SummonKillTaskNode : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
        /// <summary>
        /// Number of slots in use. pack, unpack and visualize reject values above 2, and only the
        /// first bSummonNum slots are packed or printed.
        /// </summary>
        public byte bSummonNum;
        /// <summary>
        /// Slots at or beyond bSummonNum are neither cleared nor written by pack or unpack, so they
        /// can hold values from earlier use.
        /// </summary>
        public SummonKillTaskData[] astSummonInfo;

        /// <summary>
        /// Fills both slots so that pack and load can index entries 0 and 1 on a freshly built node
        /// without meeting null.
        /// </summary>
        public SummonKillTaskNode()
        {
            astSummonInfo = new SummonKillTaskData[2];
            for (var index = 0; index < 2; ++index)
                astSummonInfo[index] = new SummonKillTaskData();
        }

        /// <summary>
        /// Neither zeroes bSummonNum nor rebuilds astSummonInfo; only the constructor allocates the
        /// slots.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// The entry writes share the node's TdrWriteBuf, so on success usedSize covers the count
        /// byte plus every packed entry.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer != null && buffer.GetLength(0) != 0 && size <= buffer.GetLength(0))
            {
                var destBuf = new TdrWriteBuf(ref buffer, size);
                var errorType = pack(ref destBuf, cutVer);
                if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
                {
                    buffer = destBuf.getBeginPtr();
                    usedSize = destBuf.getUsedSize();
                }

                return errorType;
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            var errorType = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0U || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // The count byte is written before it is range-checked. With bSummonNum at 3, the call
            // returns TDR_ERR_REFER_SURPASS_COUNT with one byte already in destBuf, and the byte[]
            // wrapper then leaves usedSize unchanged.
            errorType = destBuf.writeUInt8(bSummonNum);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            if (2 < bSummonNum)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            // Catches an astSummonInfo that was replaced by a shorter array: with one slot and
            // bSummonNum at 2 this returns TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing past the
            // end.
            if (astSummonInfo.Length < bSummonNum)
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            for (var index = 0; index < bSummonNum; ++index)
            {
                // Each entry is packed with the cutVer already normalised here, so the node and
                // its entries use the same version.
                errorType = astSummonInfo[index].pack(ref destBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                    return errorType;
            }

            return errorType;
        }

        /// <summary>
        /// usedSize is set even when the read fails, covering the count byte and any entries read
        /// before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer != null && buffer.GetLength(0) != 0 && size <= buffer.GetLength(0))
            {
                var srcBuf = new TdrReadBuf(ref buffer, size);
                var errorType = unpack(ref srcBuf, cutVer);
                usedSize = srcBuf.getUsedSize();
                return errorType;
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            var errorType = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0U || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // The count is read first and decides how many entries follow; a value above 2 stops
            // the read before any entry is touched, although bSummonNum already holds the bad
            // value.
            errorType = srcBuf.readUInt8(ref bSummonNum);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            if (2 < bSummonNum)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            // Reallocates only when the array is shorter than the count, for example a one-slot
            // array with a count of 2, which gets a new two-slot array. Otherwise the existing
            // entry objects are overwritten in place, so with two slots and a count of 1 only slot
            // 0 changes.
            if (astSummonInfo.Length < bSummonNum)
            {
                astSummonInfo = new SummonKillTaskData[bSummonNum];
                for (var index = 0; index < bSummonNum; ++index)
                    astSummonInfo[index] = new SummonKillTaskData();
            }

            for (var index = 0; index < bSummonNum; ++index)
            {
                errorType = astSummonInfo[index].unpack(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                    return errorType;
            }

            return errorType;
        }

        /// <summary>
        /// Same checks as unpack. Because load always reads two entries, usedSize here covers both
        /// slots even when bSummonNum is smaller.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer != null && buffer.GetLength(0) != 0 && size <= buffer.GetLength(0))
            {
                var srcBuf = new TdrReadBuf(ref buffer, size);
                var errorType = load(ref srcBuf, cutVer);
                usedSize = srcBuf.getUsedSize();
                return errorType;
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            var errorType = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0U || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // Unlike unpack, the count read here is neither range-checked nor used to bound the
            // loop; the layout read by load always has two entries after the count byte.
            errorType = srcBuf.readUInt8(ref bSummonNum);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            // Makes sure at least two slots exist before the fixed two-entry loop; an array with
            // more slots keeps its extra ones untouched.
            if (astSummonInfo.Length < 2)
            {
                astSummonInfo = new SummonKillTaskData[2];
                for (var index = 0; index < 2; ++index)
                    astSummonInfo[index] = new SummonKillTaskData();
            }

            // Reads both slots whatever bSummonNum holds, so with a count of 1, slot 1 is still
            // overwritten from the stream. Each entry's load calls disableEndian again on the same
            // reader.
            for (var index = 0; index < 2; ++index)
            {
                errorType = astSummonInfo[index].load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                    return errorType;
            }

            return errorType;
        }

        /// <summary>
        /// As with the entry, buffer receives whatever text was built, even when printing stops on
        /// an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            var destBuf = new TdrVisualBuf();
            var errorType = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return errorType;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            var errorType = TdrError.ErrorType.TDR_NO_ERROR;
            // The count is printed before it is checked, so a count of 3 produces the [bSummonNum]
            // line and then TDR_ERR_REFER_SURPASS_COUNT, with no entries shown.
            errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSummonNum]", "{0:d}",
                new object[1] { bSummonNum });
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            if (2 < bSummonNum)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (var index = 0; index < bSummonNum; ++index)
            {
                // Null slots are skipped without output, so fewer entries than bSummonNum can
                // appear in the text.
                if (astSummonInfo[index] != null)
                {
                    // Prints an [astSummonInfo] header tagged with the slot index, ahead of that
                    // entry's own field lines.
                    errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSummonInfo]", index, true);
                    if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                        return errorType;
                    // A non-negative indent nests the entry one level deeper; a negative indent is
                    // passed to the entry unchanged.
                    errorType = 0 <= indent
                        ? astSummonInfo[index].visualize(ref destBuf, indent + 1, separator)
                        : astSummonInfo[index].visualize(ref destBuf, indent, separator);
                    if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                        return errorType;
                }
            }

            return errorType;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // No null check comes before GetLength, so a null array throws instead of returning an
            // error code.
            if (buffer.GetLength(0) != 0 && size <= buffer.GetLength(0))
            {
                var srcBuf = new TdrReadBuf(ref buffer, size);
                return getSizeInfo(srcBuf, ref sizeInfo);
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO unconditionally, so no size can be obtained
            // for a node either, and sizeInfo is left as passed.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Single-field record whose packed form is just iTaskID as a signed 32-bit integer, so
    /// negative values round-trip as written.
    /// </summary>
    public class AcceptGivenTaskNode : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
        public int iTaskID;

        /// <summary>
        /// Leaves iTaskID as it is; a new instance starts at 0 only because of the field default.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// On success usedSize reports the bytes written for the one Int32; on failure the caller's
        /// buffer and usedSize stay as passed.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer != null && buffer.GetLength(0) != 0 && size <= buffer.GetLength(0))
            {
                var destBuf = new TdrWriteBuf(ref buffer, size);
                var errorType = pack(ref destBuf, cutVer);
                if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
                {
                    buffer = destBuf.getBeginPtr();
                    usedSize = destBuf.getUsedSize();
                }

                return errorType;
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            var errorType = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 3 is clamped to CURRVERSION, which is 1, so callers may pass any version
            // and still get this single layout.
            if (cutVer == 0U || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // writeInt32 is the only write, so its result is the method's result.
            errorType = destBuf.writeInt32(iTaskID);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            return errorType;
        }

        /// <summary>
        /// usedSize is assigned from the reader after the call whatever that call returned.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer != null && buffer.GetLength(0) != 0 && size <= buffer.GetLength(0))
            {
                var srcBuf = new TdrReadBuf(ref buffer, size);
                var errorType = unpack(ref srcBuf, cutVer);
                usedSize = srcBuf.getUsedSize();
                return errorType;
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            var errorType = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0U || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // Reads the same single Int32 that pack writes, with no count or tag before it.
            errorType = srcBuf.readInt32(ref iTaskID);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            return errorType;
        }

        /// <summary>
        /// Same array validation as unpack, then the array is handed to the load path.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer != null && buffer.GetLength(0) != 0 && size <= buffer.GetLength(0))
            {
                var srcBuf = new TdrReadBuf(ref buffer, size);
                var errorType = load(ref srcBuf, cutVer);
                usedSize = srcBuf.getUsedSize();
                return errorType;
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian comes before the version check, so even a call that returns early has
            // already changed the reader's mode.
            srcBuf.disableEndian();
            var errorType = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0U || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            errorType = srcBuf.readInt32(ref iTaskID);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            return errorType;
        }

        /// <summary>
        /// The text is built in a new TdrVisualBuf, so nothing from an earlier call carries over
        /// into buffer.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            var destBuf = new TdrVisualBuf();
            var errorType = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return errorType;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            var errorType = TdrError.ErrorType.TDR_NO_ERROR;
            // Emits one line labelled [iTaskID] with the value in decimal.
            errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTaskID]", "{0:d}",
                new object[1] { iTaskID });
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            return errorType;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // GetLength is called on buffer directly, so a null array throws before any error code
            // can be returned.
            if (buffer.GetLength(0) != 0 && size <= buffer.GetLength(0))
            {
                var srcBuf = new TdrReadBuf(ref buffer, size);
                return getSizeInfo(srcBuf, ref sizeInfo);
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Same single-Int32 layout as AcceptGivenTaskNode but carrying iTaskType, so the packed bytes
    /// of the two are indistinguishable and the surrounding message must say which one is present.
    /// </summary>
    public class AcceptGivenTaskTypeNode : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
        public int iTaskType;

        /// <summary>
        /// Returns success with iTaskType unchanged.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// buffer is replaced by the write buffer's start array and usedSize is set only when
        /// packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer != null && buffer.GetLength(0) != 0 && size <= buffer.GetLength(0))
            {
                var destBuf = new TdrWriteBuf(ref buffer, size);
                var errorType = pack(ref destBuf, cutVer);
                if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
                {
                    buffer = destBuf.getBeginPtr();
                    usedSize = destBuf.getUsedSize();
                }

                return errorType;
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            var errorType = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0U || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // The whole packed form is this one signed Int32.
            errorType = destBuf.writeInt32(iTaskType);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            return errorType;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer != null && buffer.GetLength(0) != 0 && size <= buffer.GetLength(0))
            {
                var srcBuf = new TdrReadBuf(ref buffer, size);
                // Any error from the read passes straight through; usedSize still reflects the
                // reader after the attempt.
                var errorType = unpack(ref srcBuf, cutVer);
                usedSize = srcBuf.getUsedSize();
                return errorType;
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            var errorType = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0U || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // Overwrites iTaskType through ref from the next Int32 in the stream.
            errorType = srcBuf.readInt32(ref iTaskType);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            return errorType;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer != null && buffer.GetLength(0) != 0 && size <= buffer.GetLength(0))
            {
                var srcBuf = new TdrReadBuf(ref buffer, size);
                var errorType = load(ref srcBuf, cutVer);
                usedSize = srcBuf.getUsedSize();
                return errorType;
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // The reader's mode is switched before anything else, matching the other load methods
            // in this file.
            srcBuf.disableEndian();
            var errorType = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0U || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            errorType = srcBuf.readInt32(ref iTaskType);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            return errorType;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            var destBuf = new TdrVisualBuf();
            var errorType = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return errorType;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            var errorType = TdrError.ErrorType.TDR_NO_ERROR;
            // One decimal line labelled [iTaskType].
            errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTaskType]", "{0:d}",
                new object[1] { iTaskType });
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            return errorType;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // The array must be non-null and non-empty, with size not beyond its length.
            if (buffer.GetLength(0) != 0 && size <= buffer.GetLength(0))
            {
                var srcBuf = new TdrReadBuf(ref buffer, size);
                return getSizeInfo(srcBuf, ref sizeInfo);
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size information is defined, so this error is always returned.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// One Int32, iFuBenID, in the same layout as the other two single-field records.
    /// </summary>
    public class AcceptGivenFubenNode : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
        public int iFuBenID;

        /// <summary>
        /// Does not reset iFuBenID.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// After a failed pack, the caller's buffer and usedSize stay untouched.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer != null && buffer.GetLength(0) != 0 && size <= buffer.GetLength(0))
            {
                var destBuf = new TdrWriteBuf(ref buffer, size);
                var errorType = pack(ref destBuf, cutVer);
                if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
                {
                    buffer = destBuf.getBeginPtr();
                    usedSize = destBuf.getUsedSize();
                }

                return errorType;
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            var errorType = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0U || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // The only field written; its error, if any, is returned as is.
            errorType = destBuf.writeInt32(iFuBenID);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            return errorType;
        }

        /// <summary>
        /// usedSize is updated even when reading fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer != null && buffer.GetLength(0) != 0 && size <= buffer.GetLength(0))
            {
                var srcBuf = new TdrReadBuf(ref buffer, size);
                var errorType = unpack(ref srcBuf, cutVer);
                usedSize = srcBuf.getUsedSize();
                return errorType;
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            var errorType = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0U || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // Reads iFuBenID back from the same position pack wrote it.
            errorType = srcBuf.readInt32(ref iFuBenID);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            return errorType;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer != null && buffer.GetLength(0) != 0 && size <= buffer.GetLength(0))
            {
                var srcBuf = new TdrReadBuf(ref buffer, size);
                var errorType = load(ref srcBuf, cutVer);
                usedSize = srcBuf.getUsedSize();
                return errorType;
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before the version check, so the reader's mode changes even on an early
            // return.
            srcBuf.disableEndian();
            var errorType = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0U || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            errorType = srcBuf.readInt32(ref iFuBenID);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            return errorType;
        }

        /// <summary>
        /// buffer gets the text built so far whatever the result.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            var destBuf = new TdrVisualBuf();
            var errorType = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return errorType;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            var errorType = TdrError.ErrorType.TDR_NO_ERROR;
            // Prints [iFuBenID] in decimal.
            errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFuBenID]", "{0:d}",
                new object[1] { iFuBenID });
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                return errorType;
            return errorType;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // A null array throws on GetLength rather than returning an error.
            if (buffer.GetLength(0) != 0 && size <= buffer.GetLength(0))
            {
                var srcBuf = new TdrReadBuf(ref buffer, size);
                return getSizeInfo(srcBuf, ref sizeInfo);
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as passed.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
