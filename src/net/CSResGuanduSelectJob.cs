/*
 * Serializes a response to and from TDR buffers and renders it as text. It carries a 32-bit
 * iResult, job state, and four CSGuanduJobDesc records. Byte-array overloads validate the array
 * and size, wrap it, and call the buffer overloads. Those clamp cutVer and then walk the fields in
 * one fixed order shared by load, unpack, pack and visualize. The constructor creates the four
 * records, which are serialized in place, each continuing in the same buffer with the clamped
 * cutVer. iCurJob and iCurLevel come after the records here, unlike in CSResGuanduListJob, so the
 * two layouts cannot be read with each other's code.
 */
namespace net
{
    public class CSResGuanduSelectJob : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// These are the accepted layout versions, both 1, against which every pack, load and
        /// unpack clamps cutVer.
        /// </summary>
        public readonly static uint BASEVERSION;
        public readonly static uint CURRVERSION;
        /// <summary>
        /// The loops in load, pack and unpack index entries 0 to 3 with no null test, so the array
        /// must hold four non-null records; visualize alone skips nulls.
        /// </summary>
        public CSGuanduJobDesc[] astJobDesc;
        public int iCurJunGong;
        /// <summary>
        /// This is written after the four records as a 16-bit value, followed by iCurLevel.
        /// </summary>
        public short iCurJob;
        public short iCurLevel;
        public int iJobChgD2DCD;
        public int iJobChgNormalCD;
        /// <summary>
        /// This is the first field on the wire and the first one printed.
        /// </summary>
        public int iResult;

        static CSResGuanduSelectJob()
        {
            BASEVERSION = 1;
            CURRVERSION = 1;
        }

        /// <summary>
        /// All four slots are filled up front so that the serialization loops can call into every
        /// entry.
        /// </summary>
        public CSResGuanduSelectJob()
        {
            this.astJobDesc = new CSGuanduJobDesc[4];
            for (int i = 0; i < 4; i++)
            {
                this.astJobDesc[i] = new CSGuanduJobDesc();
            }
        }

        /// <summary>
        /// This leaves every field and record as it was and only returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType wRet = TdrError.ErrorType.TDR_NO_ERROR;
            return wRet;
        }

        /// <summary>
        /// This is validated and then forwarded to the overload that always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType wRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return wRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// An empty array or a size above the array length is rejected. Otherwise usedSize is set
        /// from the buffer whatever the result, so after a failure it reflects only what was
        /// consumed.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType wRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return wRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This is called once, before anything is read; unpack's buffer overload is identical
            // apart from this call.
            srcBuf.disableEndian();
            TdrError.ErrorType wRet = TdrError.ErrorType.TDR_NO_ERROR;
            // For example, a cutVer of 0 or 9 becomes 1, and that clamped value is what the nested
            // records receive.
            if (((cutVer == 0) || (cutVer > CURRVERSION)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The wire layout is iResult, iCurJunGong, iJobChgNormalCD and iJobChgD2DCD as four
            // 32-bit values (16 bytes), then the four records, then iCurJob and iCurLevel as two
            // 16-bit values (4 bytes).
            wRet = srcBuf.readInt32(ref this.iResult);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            wRet = srcBuf.readInt32(ref this.iCurJunGong);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            wRet = srcBuf.readInt32(ref this.iJobChgNormalCD);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            wRet = srcBuf.readInt32(ref this.iJobChgD2DCD);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            // Each record continues from where the previous read stopped. A failing record ends
            // the load before iCurJob and iCurLevel are read, so those keep their old values.
            for (int i = 0; i < 4; i++)
            {
                wRet = this.astJobDesc[i].load(ref srcBuf, cutVer);
                if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
                {
                    return wRet;
                }
            }
            // These two trailing shorts are read only after all four records succeed.
            wRet = srcBuf.readInt16(ref this.iCurJob);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            wRet = srcBuf.readInt16(ref this.iCurLevel);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            return wRet;
        }

        /// <summary>
        /// The output array reference and usedSize are written back only when pack succeeds; on
        /// failure they keep the caller's values.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if ((TdrError.ErrorType.TDR_NO_ERROR == ret))
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        /// <summary>
        /// The write order must match load and unpack exactly; moving iCurJob or iCurLevel ahead of
        /// the records, as CSResGuanduListJob does, would make the bytes read back into the wrong
        /// fields.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType wRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) || (cutVer > CURRVERSION)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            wRet = destBuf.writeInt32(this.iResult);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            wRet = destBuf.writeInt32(this.iCurJunGong);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            wRet = destBuf.writeInt32(this.iJobChgNormalCD);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            wRet = destBuf.writeInt32(this.iJobChgD2DCD);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            // Records are packed in index order into the same buffer, each with the clamped
            // cutVer.
            for (int i = 0; i < 4; i++)
            {
                wRet = this.astJobDesc[i].pack(ref destBuf, cutVer);
                if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
                {
                    return wRet;
                }
            }
            // The two 16-bit trailers are written only if every record packed successfully.
            wRet = destBuf.writeInt16(this.iCurJob);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            wRet = destBuf.writeInt16(this.iCurLevel);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            return wRet;
        }

        /// <summary>
        /// This has the same checks and usedSize handling as load, but it reaches the overload
        /// without disableEndian.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType wRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return wRet;
        }

        /// <summary>
        /// This follows the same order as load: four ints, four records, then two shorts, stopping
        /// at the first error.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType wRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) || (cutVer > CURRVERSION)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            wRet = srcBuf.readInt32(ref this.iResult);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            wRet = srcBuf.readInt32(ref this.iCurJunGong);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            wRet = srcBuf.readInt32(ref this.iJobChgNormalCD);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            wRet = srcBuf.readInt32(ref this.iJobChgD2DCD);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            // A failure here leaves iCurJob and iCurLevel unread.
            for (int i = 0; i < 4; i++)
            {
                wRet = this.astJobDesc[i].unpack(ref srcBuf, cutVer);
                if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
                {
                    return wRet;
                }
            }
            wRet = srcBuf.readInt16(ref this.iCurJob);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            wRet = srcBuf.readInt16(ref this.iCurLevel);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            return wRet;
        }

        /// <summary>
        /// The text is returned through buffer even if printing stopped early.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType wRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return wRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType wRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Printing follows wire order, so the records appear between the 32-bit fields and the
            // two trailing shorts; every scalar is printed in decimal.
            wRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", new object[] { this.iResult });
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            wRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurJunGong]", "{0:d}", new object[] { this.iCurJunGong });
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            wRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iJobChgNormalCD]", "{0:d}", new object[] { this.iJobChgNormalCD });
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            wRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iJobChgD2DCD]", "{0:d}", new object[] { this.iJobChgD2DCD });
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            for (int i = 0; i < 4; i++)
            {
                // A null entry is skipped with no header, leaving a gap in the printed indices.
                if ((this.astJobDesc[i] == null))
                {
                    continue;
                }
                // A header with index i is printed before the record's fields.
                wRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astJobDesc]", i, true);
                if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
                {
                    return wRet;
                }
                // A negative indent is passed through unchanged; otherwise the nested record is
                // indented one level deeper, so an indent of 0 becomes 1.
                if ((0 > indent))
                {
                    wRet = this.astJobDesc[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    wRet = this.astJobDesc[i].visualize(ref destBuf, (indent + 1), separator);
                }
                if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
                {
                    return wRet;
                }
            }
            // This is printed after the records to match its place on the wire.
            wRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurJob]", "{0:d}", new object[] { this.iCurJob });
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            wRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurLevel]", "{0:d}", new object[] { this.iCurLevel });
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            return wRet;
        }
    }
}
