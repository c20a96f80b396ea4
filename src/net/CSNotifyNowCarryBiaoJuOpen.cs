/*
 * Moves a single byte, bReserve, between this object and a byte stream through the TDR reader and
 * writer. The byte-array overloads check the array and size, wrap it, and call the buffer
 * overloads. Those overloads clamp cutVer and then read or write one unsigned byte. visualize
 * prints that byte in hex.
 */
namespace net
{
    /// <summary>
    /// The record is exactly one byte on the wire, so load, pack and unpack each handle only
    /// bReserve.
    /// </summary>
    public class CSNotifyNowCarryBiaoJuOpen : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Any value from 0 to 255 is written and read unchanged; none of these methods give it any
        /// meaning.
        /// </summary>
        public byte bReserve;
        /// <summary>
        /// A cutVer still under this after clamping causes TDR_ERR_CUTVER_TOO_SMALL before the byte
        /// is read or written.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Replaces a cutVer of 0, or any cutVer larger than it, before the version check.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Returns success and leaves bReserve as it was.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            return tdr_error;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            TdrError.ErrorType tdr_error;
            // An empty array or an oversized size fails here without building a reader.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return tdr_error;
            }
            TdrReadBuf buff = new TdrReadBuf(ref buffer, size);
            // This always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO once the checks pass, because the
            // buffer overload never computes a size.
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
            // Reported even after a failed read, so the caller can see how many bytes were taken.
            usedSize = buff.getUsedSize();
            return tdr_error;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // load calls disableEndian on the buffer before reading; unpack does not call it.
            srcBuf.disableEndian();
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            // Both constants are 1, so every cutVer is clamped to 1 (for example 0 or 5 becomes 1)
            // and the check below passes.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                return tdr_error;
            }
            tdr_error = srcBuf.readUInt8(ref this.bReserve);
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
            if (tdr_error == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // Only after a successful write does the caller get the writer's array and
                // usedSize, which is 1 for this record.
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
            // The only write; a failure here is returned as is and leaves usedSize unset in the
            // wrapper.
            tdr_error = destBuf.writeUInt8(this.bReserve);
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
            // Set whether or not the read succeeded.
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
            tdr_error = srcBuf.readUInt8(ref this.bReserve);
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
            // Assigned even if printing failed, in which case the text may be empty.
            buffer = visualBuf.getVisualBuf();
            return tdr_error;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            // Printed as two hex digits, for example 0 as 0x00.
            tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", new object[] { this.bReserve });
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            return tdr_error;
        }
    }
}
