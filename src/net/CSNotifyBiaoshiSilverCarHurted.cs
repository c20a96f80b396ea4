/*
 * Carries an unsigned 32-bit NPC id and an unsigned 64-bit NPC value between this object and a
 * byte stream. The byte-array overloads of getSizeInfo, load, pack and unpack check the array
 * against size, wrap it in a TDR reader or writer, and delegate to the buffer overloads. Those
 * overloads always handle iNpcID first and ullNpcGid second, twelve bytes in all. visualize prints
 * both fields in decimal into a TdrVisualBuf, then the string overload copies the result out.
 */
namespace net
{
    /// <summary>
    /// load, pack and unpack must keep iNpcID ahead of ullNpcGid; reordering only one of them would
    /// misread every field after the change.
    /// </summary>
    public class CSNotifyBiaoshiSilverCarHurted : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Unsigned 32-bit, written and read as the first four bytes of the record.
        /// </summary>
        public uint iNpcID;
        /// <summary>
        /// Unsigned 64-bit, written and read as the eight bytes after iNpcID.
        /// </summary>
        public ulong ullNpcGid;
        /// <summary>
        /// A cutVer still below this after clamping makes the buffer overloads return
        /// TDR_ERR_CUTVER_TOO_SMALL without touching the stream.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// A cutVer of 0, or any cutVer above this value, is lowered to this value.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Does no initialisation: both fields keep their current values and success is always
        /// returned.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            return tdr_error;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            TdrError.ErrorType tdr_error;
            // Checks for an empty array or a size larger than the array, before anything is read.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return tdr_error;
            }
            TdrReadBuf buff = new TdrReadBuf(ref buffer, size);
            // The buffer overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO unconditionally, so this
            // call never yields a size.
            tdr_error = this.getSizeInfo(buff, ref sizeInfo);
            return tdr_error;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType tdr_error;
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return tdr_error;
            }
            if (size > buffer.GetLength(0))
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return tdr_error;
            }
            TdrReadBuf buff = new TdrReadBuf(ref buffer, size);
            tdr_error = this.load(ref buff, cutVer);
            // Set on both success and failure; after an error it shows the bytes consumed before
            // reading stopped.
            usedSize = buff.getUsedSize();
            return tdr_error;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Only load makes this call; unpack starts reading at once but reads the same layout.
            srcBuf.disableEndian();
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            // Version clamping example: with both constants at 1, a cutVer of 0 or of 3 becomes 1,
            // and 1 is not below BASEVERSION, so reading goes ahead.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                return tdr_error;
            }
            tdr_error = srcBuf.readUInt32(ref this.iNpcID);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            // Not reached if iNpcID failed to read; in that case ullNpcGid keeps its old value.
            tdr_error = srcBuf.readUInt64(ref this.ullNpcGid);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            return tdr_error;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType tdr_error;
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return tdr_error;
            }
            if (size > buffer.GetLength(0))
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return tdr_error;
            }
            TdrWriteBuf buff = new TdrWriteBuf(ref buffer, size);
            tdr_error = this.pack(ref buff, cutVer);
            // On failure the caller's array and usedSize are left as passed; on success the array
            // reference comes from the writer and usedSize is the number of bytes written, 12
            // here.
            if (tdr_error == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = buff.getBeginPtr();
                usedSize = buff.getUsedSize();
            }
            return tdr_error;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                return tdr_error;
            }
            // Fields are written in the same order load and unpack read them, and writing stops at
            // the first failed write.
            tdr_error = destBuf.writeUInt32(this.iNpcID);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = destBuf.writeUInt64(this.ullNpcGid);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            return tdr_error;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType tdr_error;
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return tdr_error;
            }
            if (size > buffer.GetLength(0))
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return tdr_error;
            }
            TdrReadBuf buff = new TdrReadBuf(ref buffer, size);
            tdr_error = this.unpack(ref buff, cutVer);
            // usedSize is copied out even when unpack returns an error.
            usedSize = buff.getUsedSize();
            return tdr_error;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                return tdr_error;
            }
            tdr_error = srcBuf.readUInt32(ref this.iNpcID);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = srcBuf.readUInt64(ref this.ullNpcGid);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            return tdr_error;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType tdr_error = this.visualize(ref visualBuf, indent, separator);
            // Copies the text out whether or not visualize succeeded, so on an early error it
            // holds only the fields printed so far.
            buffer = visualBuf.getVisualBuf();
            return tdr_error;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            // Both fields use the decimal format; the 64-bit value is passed to printVariable in
            // the same way as the 32-bit one.
            tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNpcID]", "{0:d}", new object[] { this.iNpcID });
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullNpcGid]", "{0:d}", new object[] { this.ullNpcGid });
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            return tdr_error;
        }
    }
}
