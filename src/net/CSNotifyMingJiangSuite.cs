/*
 * Carries a count byte and up to two MingJiangSuiteInfo entries, converting them to and from TDR
 * byte buffers and to indented text. Each byte[] overload checks the array, wraps it in a
 * TdrReadBuf or TdrWriteBuf and hands off to the buffer overload. That overload clamps cutVer and
 * walks the fields in wire order, bSuiteNum first and then the entries. pack and unpack treat
 * bSuiteNum as how many entries follow, while load reads both entries whatever the count. The
 * entry array is state that load and unpack fill in place, replacing it only when it is too short.
 */
namespace net
{
    public class CSNotifyMingJiangSuite : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSNotifyMingJiangSuite()
        {
            // Two entries are created up front because load always fills both slots, and pack and
            // unpack can then handle counts up to 2 without allocating.
            this.astMingJiangSuite = new MingJiangSuiteInfo[2];
            for (int i = 0; i < 2; i++)
            {
                this.astMingJiangSuite[i] = new MingJiangSuiteInfo();
            }
        }

        /// <summary>
        /// Capacity 2; only the first bSuiteNum entries are packed, unpacked or visualized, and
        /// entries past that count keep whatever they last held.
        /// </summary>
        public MingJiangSuiteInfo[] astMingJiangSuite;
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Count of meaningful entries; pack, unpack and visualize refuse values above 2 with
        /// TDR_ERR_REFER_SURPASS_COUNT.
        /// </summary>
        public byte bSuiteNum;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType temp = TdrError.ErrorType.TDR_NO_ERROR;
            return temp;
        }

        /// <summary>
        /// Checks only that the array is non-empty and that size fits it; past those checks the
        /// TdrReadBuf overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo keeps its
        /// incoming value.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType temp = this.getSizeInfo(srcBuf, ref sizeInfo);
            return temp;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// usedSize is copied from the read buffer after load returns, whether load succeeded or
        /// failed.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (buffer.GetLength(0) == 0)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType temp = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return temp;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Only the load path calls disableEndian on the read buffer; unpack reads the same
            // source without it.
            srcBuf.disableEndian();
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION falls back to CURRVERSION, so 0 becomes 1 and 5
            // becomes 1; pack and unpack repeat the same clamp.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count is stored as read; the loop below does not consult it.
            error = srcBuf.readUInt8(ref this.bSuiteNum);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // Rebuilds a two-element array when the current one is shorter, because the loop below
            // indexes slots 0 and 1 unconditionally.
            if (this.astMingJiangSuite.Length < 2)
            {
                this.astMingJiangSuite = new MingJiangSuiteInfo[2];
                for (int i = 0; i < 2; i++)
                {
                    this.astMingJiangSuite[i] = new MingJiangSuiteInfo();
                }
            }
            // Reads both slots whatever bSuiteNum says, and returns the first entry error
            // immediately, so slot 1 is left untouched when slot 0 fails.
            for (int i = 0; i < 2; i++)
            {
                error = this.astMingJiangSuite[i].load(ref srcBuf, cutVer);
                if (error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return error;
                }
            }
            return error;
        }

        /// <summary>
        /// buffer and usedSize are updated only when pack succeeds; on error the caller's usedSize
        /// keeps its old value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (buffer.GetLength(0) == 0)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType temp = this.pack(ref destBuf, cutVer);
            if (temp == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return temp;
        }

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
            // The count byte goes out before its range check, so a bSuiteNum of 3 has already
            // added one byte to destBuf when TDR_ERR_REFER_SURPASS_COUNT is returned.
            error = destBuf.writeUInt8(this.bSuiteNum);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            if (2 < this.bSuiteNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Stops a count larger than the array, such as bSuiteNum 2 with a one-element array,
            // from indexing past its end; TDR_ERR_VAR_ARRAY_CONFLICT is returned instead.
            if (this.astMingJiangSuite.Length < this.bSuiteNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first bSuiteNum entries are written: count 0 produces just the count byte,
            // and count 2 produces the count byte followed by two entry encodings.
            for (int i = 0; i < this.bSuiteNum; i++)
            {
                error = this.astMingJiangSuite[i].pack(ref destBuf, cutVer);
                if (error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return error;
                }
            }
            return error;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (buffer.GetLength(0) == 0)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType temp = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return temp;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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
            // Here the count shapes the layout: it is read first and checked against 2 before any
            // entry is read.
            error = srcBuf.readUInt8(ref this.bSuiteNum);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            if (2 < this.bSuiteNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Grows the array to exactly bSuiteNum when it is too short; an array that is long
            // enough is reused, so with count 1 slot 1 keeps its earlier contents.
            if (this.astMingJiangSuite.Length < this.bSuiteNum)
            {
                this.astMingJiangSuite = new MingJiangSuiteInfo[this.bSuiteNum];
                for (int i = 0; i < this.bSuiteNum; i++)
                {
                    this.astMingJiangSuite[i] = new MingJiangSuiteInfo();
                }
            }
            // Stops at the first failing entry, leaving earlier entries filled from this buffer
            // and later ones as they were.
            for (int i = 0; i < this.bSuiteNum; i++)
            {
                error = this.astMingJiangSuite[i].unpack(ref srcBuf, cutVer);
                if (error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return error;
                }
            }
            return error;
        }

        /// <summary>
        /// Builds text in a fresh TdrVisualBuf and copies it out even when visualization fails part
        /// way, so buffer can hold partial output.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType temp = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return temp;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // The count is printed before its range check, so an out-of-range value still appears
            // in the text ahead of the error.
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSuiteNum]", "{0:d}", this.bSuiteNum);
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
                // A null slot is skipped entirely, with neither its indexed header nor its fields
                // printed.
                if (this.astMingJiangSuite[i] != null)
                {
                    error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMingJiangSuite]", i, true);
                    if (error != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return error;
                    }
                    // A negative indent is passed on unchanged, while a non-negative one is
                    // deepened for the nested entry, so indent 2 prints the entry's fields at 3.
                    if (0 > indent)
                    {
                        error = this.astMingJiangSuite[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        error = this.astMingJiangSuite[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (error != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return error;
                    }
                }
            }
            return error;
        }
    }
}
