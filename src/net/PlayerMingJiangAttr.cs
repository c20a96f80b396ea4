/*
 * Serializes a record that holds a count, up to two nested MingJiangSuiteAttr entries and one
 * MingJiangRefreshData, for a binary wire format. Each byte[] entry point wraps its buffer and
 * delegates to the reader or writer overload. That overload writes or reads the count itself and
 * hands the rest to the nested types' own pack, unpack or load, passing along the same buffer and
 * cutVer. The refresh data always follows the suite entries, so the order of these calls fixes the
 * layout. visualize walks the same structure and indents each nested record one level deeper.
 */
namespace net
{
    public class PlayerMingJiangAttr : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills both suite slots and the refresh data, so no nested reference is null right after
        /// construction.
        /// </summary>
        public PlayerMingJiangAttr()
        {
            this.astSuiteAttr = new MingJiangSuiteAttr[2];
            for (int i = 0; i < 2; i++)
            {
                this.astSuiteAttr[i] = new MingJiangSuiteAttr();
            }
            this.stRefreshData = new MingJiangRefreshData();
        }

        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// Rejects an empty buffer or a size larger than the buffer before delegating.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf buf = new TdrReadBuf(ref buffer, size);
            return this.getSizeInfo(buf, ref sizeInfo);
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; this record provides no size info.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// usedSize is set even on failure, so it tells how far load got before stopping.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType errorType;
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            errorType = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return errorType;
        }

        /// <summary>
        /// Calls disableEndian on the reader first, a step unpack does not take, and then reads the
        /// count, both suite slots and the refresh data.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
            // Both versions are 1, so any cutVer of 0 or above 1 becomes 1, and the nested loads
            // receive 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            errorType = srcBuf.readUInt8(ref this.bSuiteNum);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            // Ensures two entries exist, because the loop below always loads both.
            if (this.astSuiteAttr.Length < 2)
            {
                this.astSuiteAttr = new MingJiangSuiteAttr[2];
                for (int j = 0; j < 2; j++)
                {
                    this.astSuiteAttr[j] = new MingJiangSuiteAttr();
                }
            }
            // Loads both suite slots, whatever the value of bSuiteNum, so the stream read here
            // always holds two suite records.
            for (int i = 0; (i < 2); i++)
            {
                errorType = this.astSuiteAttr[i].load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return errorType;
                }
            }
            errorType = this.stRefreshData.load(ref srcBuf, cutVer);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// The caller's buffer and usedSize change only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType errorType;
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            errorType = this.pack(ref destBuf, cutVer);
            if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return errorType;
        }

        /// <summary>
        /// The writer is shared with the nested pack calls, so each nested record is written right
        /// after the bytes before it.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            error = destBuf.writeUInt8(this.bSuiteNum);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // The count byte is already in the writer when a count above 2 is rejected.
            if (2 < this.bSuiteNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // If the array was replaced by a shorter one, packing fails instead of indexing past
            // its end.
            if (this.astSuiteAttr.Length < this.bSuiteNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            int i = 0;
            // Only the first bSuiteNum entries are written. With a count of 1 the second slot is
            // left out, and unpack then reads just one entry.
            while (i < this.bSuiteNum)
            {
                error = this.astSuiteAttr[i].pack(ref destBuf, cutVer);
                if (error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return error;
                }
                i++;
            }
            // The refresh data is written even when the count is 0, so it is always the last item.
            error = this.stRefreshData.pack(ref destBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// usedSize reports the bytes consumed, whether or not unpacking succeeds.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType errorType;
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            errorType = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return errorType;
        }

        /// <summary>
        /// Reads in the same order pack writes: count, then bSuiteNum suite entries, then the
        /// refresh data.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            errorType = srcBuf.readUInt8(ref this.bSuiteNum);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            if (2 < this.bSuiteNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The array is replaced only when it is too short; the new one holds exactly bSuiteNum
            // fresh entries. An array that is long enough keeps any entries beyond the count
            // untouched.
            if (this.astSuiteAttr.Length < this.bSuiteNum)
            {
                this.astSuiteAttr = new MingJiangSuiteAttr[this.bSuiteNum];
                for (int j = 0; j < this.bSuiteNum; j++)
                {
                    this.astSuiteAttr[j] = new MingJiangSuiteAttr();
                }
            }
            for (int i = 0; i < this.bSuiteNum; i++)
            {
                errorType = this.astSuiteAttr[i].unpack(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return errorType;
                }
            }
            // Reads the refresh data from wherever the reader stands after the last suite entry.
            errorType = this.stRefreshData.unpack(ref srcBuf, cutVer);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType errorType = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return errorType;
        }

        /// <summary>
        /// Prints the count, up to bSuiteNum suite entries and the refresh data, each nested record
        /// under its own label line.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSuiteNum]", "0x{0:x2}", new object[] { this.bSuiteNum });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            if (2 < this.bSuiteNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < this.bSuiteNum; i++)
            {
                // Null entries are skipped without output or error, so a partly filled array still
                // prints.
                if (this.astSuiteAttr[i] != null)
                {
                    error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSuiteAttr]", i, true);
                    if (error != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return error;
                    }
                    // A negative indent is passed on unchanged, while a non-negative one grows by
                    // one for each nesting level; for example, indent 0 prints the nested fields
                    // at indent 1.
                    if (0 > indent)
                    {
                        error = this.astSuiteAttr[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        error = this.astSuiteAttr[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (error != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return error;
                    }
                }
            }
            // The refresh data label is printed without a null check, unlike the suite entries
            // above.
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRefreshData]", true);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            if (0 > indent)
            {
                error = this.stRefreshData.visualize(ref destBuf, indent, separator);
            }
            else
            {
                error = this.stRefreshData.visualize(ref destBuf, indent + 1, separator);
            }
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Number of suite entries that pack and unpack process, from 0 to 2.
        /// </summary>
        public byte bSuiteNum;

        /// <summary>
        /// Suite entries; unpack may replace this array with one sized to the count read.
        /// </summary>
        public MingJiangSuiteAttr[] astSuiteAttr;

        /// <summary>
        /// Nested refresh record, always serialized after the suite entries.
        /// </summary>
        public MingJiangRefreshData stRefreshData;
    }
}
