/*
 * Serializes a response to and from TDR buffers and renders it as text. It carries iCurJob,
 * iCurLevel, iCurJunGong, iJobChgNormalCD and iJobChgD2DCD, plus a fixed array of four
 * CSGuanduJobDesc records. Byte-array overloads validate the array and size, wrap it, and call the
 * buffer overloads. Those overloads clamp cutVer, move the scalars, and then hand the same buffer
 * and clamped cutVer to each record's method of the same name, so every record continues where the
 * previous data ended. The wire order is set by those methods, not by the field declarations.
 * load, pack and unpack index all four records without null tests, which is why the constructor
 * allocates them.
 */
namespace net
{
    public class CSResGuanduListJob : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public readonly static uint BASEVERSION;
        public readonly static uint CURRVERSION;
        /// <summary>
        /// The loops in load, pack and unpack index entries 0 to 3 directly, so this array must
        /// hold at least four non-null records for them; only visualize tests for null.
        /// </summary>
        public CSGuanduJobDesc[] astJobDesc;
        public int iCurJunGong;
        public short iCurJob;
        /// <summary>
        /// On the wire this follows iCurJob as a 16-bit value.
        /// </summary>
        public short iCurLevel;
        public int iJobChgD2DCD;
        /// <summary>
        /// On the wire this comes before iJobChgD2DCD, although it is declared after it.
        /// </summary>
        public int iJobChgNormalCD;

        static CSResGuanduListJob()
        {
            BASEVERSION = 1;
            CURRVERSION = 1;
        }

        /// <summary>
        /// Every slot is pre-filled so that the serialization loops can call into each entry
        /// without a null test.
        /// </summary>
        public CSResGuanduListJob()
        {
            this.astJobDesc = new CSGuanduJobDesc[4];
            for (int i = 0; i < 4; i++)
            {
                this.astJobDesc[i] = new CSGuanduJobDesc();
            }
        }

        /// <summary>
        /// This does not reset the scalars or the records; it only returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType wRet = TdrError.ErrorType.TDR_NO_ERROR;
            return wRet;
        }

        /// <summary>
        /// Validates and then forwards to the overload that always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is never set.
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
        /// usedSize is taken from the buffer after the read, successful or not, so it can include
        /// nested records that were read before a failure.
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
            // This is called once, on the shared buffer, before the scalars and the nested loads;
            // it is the only difference from unpack.
            srcBuf.disableEndian();
            TdrError.ErrorType wRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The clamped value, not the caller's, is passed down to the nested records, so a
            // cutVer of 0 reaches them as 1.
            if (((cutVer == 0) || (cutVer > CURRVERSION)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The wire order is iCurJob, iCurLevel, iCurJunGong, iJobChgNormalCD, iJobChgD2DCD,
            // taking 2 + 2 + 4 + 4 + 4 = 16 bytes of scalars, and then the four records.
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
            // Each record reads from where the previous one stopped. The first failing record ends
            // the load, so the records after it keep their earlier contents.
            for (int i = 0; i < 4; i++)
            {
                wRet = this.astJobDesc[i].load(ref srcBuf, cutVer);
                if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
                {
                    return wRet;
                }
            }
            return wRet;
        }

        /// <summary>
        /// The output array and usedSize are written back only on success.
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
        /// The write order must mirror load and unpack field for field; moving one write without
        /// the matching read would shift every later field.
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
            // Records are written in index order into the same buffer, each getting the clamped
            // cutVer.
            for (int i = 0; i < 4; i++)
            {
                wRet = this.astJobDesc[i].pack(ref destBuf, cutVer);
                if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
                {
                    return wRet;
                }
            }
            return wRet;
        }

        /// <summary>
        /// Same checks as load; it differs only in calling the unpack overload, which skips
        /// disableEndian.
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
            // This reads the same 16 bytes of scalars and four records in the same order as load.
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
            // The unpack loop stops at the first failing record, just as load does.
            for (int i = 0; i < 4; i++)
            {
                wRet = this.astJobDesc[i].unpack(ref srcBuf, cutVer);
                if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
                {
                    return wRet;
                }
            }
            return wRet;
        }

        /// <summary>
        /// The text is copied into buffer even if a field or record failed to print.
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
            // Scalars are printed in wire order, all as decimal.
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
                // A null entry is skipped without a header line, so the printed indices can have
                // gaps, for example 0, 1, 3.
                if ((this.astJobDesc[i] == null))
                {
                    continue;
                }
                // A header tagged with index i is printed before the record's own fields.
                wRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astJobDesc]", i, true);
                if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
                {
                    return wRet;
                }
                // A negative indent is passed to the record unchanged; otherwise the record is
                // indented one level deeper, so an indent of 2 becomes 3.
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
            return wRet;
        }
    }
}
