/*
 * Moves two values, a one-byte field and a signed 32-bit field, between this object and a byte
 * stream using the TDR buffer classes. Each byte-array entry point (getSizeInfo, load, pack,
 * unpack) checks the array against size, wraps it in a TdrReadBuf or TdrWriteBuf, and passes it to
 * the matching buffer overload, which does the work field by field. Those overloads all use the
 * same order, bIsBiaoshi then iBiaoshiSkillCDTime, so the reading and writing paths must change
 * together. visualize renders both fields as labelled text in a TdrVisualBuf.
 */
namespace net
{
    /// <summary>
    /// The field order used in load, pack and unpack is the byte layout on the wire, so a new field
    /// must go in the same position in all three.
    /// </summary>
    public class CSNotifyBiaoshiInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Stored as one unsigned byte, so any value from 0 to 255 round-trips unchanged; visualize
        /// prints it in hex, for example 5 as 0x05.
        /// </summary>
        public byte bIsBiaoshi;
        /// <summary>
        /// Signed 32-bit value that comes directly after bIsBiaoshi in the stream; visualize prints
        /// it in decimal.
        /// </summary>
        public int iBiaoshiSkillCDTime;
        /// <summary>
        /// Lowest accepted version: a cutVer that is still below this after clamping is rejected
        /// with TDR_ERR_CUTVER_TOO_SMALL.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Before any read or write, a cutVer of 0 or a cutVer above this value is replaced by this
        /// value.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Returns success without resetting either field, so a reused object keeps whatever values
        /// it held before.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            return tdr_error;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            TdrError.ErrorType tdr_error;
            // Returns an error for an empty array or a size larger than the array, before any
            // reader is built.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return tdr_error;
            }
            TdrReadBuf buff = new TdrReadBuf(ref buffer, size);
            // Once the checks pass, the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO, because
            // the buffer overload returns that code without reading anything.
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
            // size caps how many bytes of the array the reader may use, so it must not exceed the
            // array's length.
            if (size > buffer.GetLength(0))
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return tdr_error;
            }
            TdrReadBuf buff = new TdrReadBuf(ref buffer, size);
            tdr_error = this.load(ref buff, cutVer);
            // usedSize is set even when the read failed, so after an error it shows how far
            // reading got.
            usedSize = buff.getUsedSize();
            return tdr_error;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // load calls disableEndian on the buffer before reading anything; unpack makes no such
            // call but otherwise reads the same layout.
            srcBuf.disableEndian();
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            // Clamps the version. With both constants at 1, every input ends up as 1 (0 becomes 1,
            // 7 becomes 1), so the BASEVERSION check below can only fail after BASEVERSION is
            // raised.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                return tdr_error;
            }
            // Reading stops at the first error and returns it; if this read fails,
            // iBiaoshiSkillCDTime keeps its old value.
            tdr_error = srcBuf.readUInt8(ref this.bIsBiaoshi);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = srcBuf.readInt32(ref this.iBiaoshiSkillCDTime);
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
                // Only on success is the caller's array reference replaced by the writer's start
                // buffer and usedSize set; on failure both ref arguments stay as they were passed
                // in.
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
            // Writes five bytes in total: one for bIsBiaoshi, then four for iBiaoshiSkillCDTime.
            tdr_error = destBuf.writeUInt8(this.bIsBiaoshi);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = destBuf.writeInt32(this.iBiaoshiSkillCDTime);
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
            // As in load, usedSize is reported whether or not the read succeeded.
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
            tdr_error = srcBuf.readUInt8(ref this.bIsBiaoshi);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = srcBuf.readInt32(ref this.iBiaoshiSkillCDTime);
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
            // The text is assigned even when an error ended visualize early, so it may hold only
            // the first field.
            buffer = visualBuf.getVisualBuf();
            return tdr_error;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            // Each printVariable call adds one labelled entry. The byte uses a two-digit hex
            // format and the int below uses decimal.
            tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsBiaoshi]", "0x{0:x2}", new object[] { this.bIsBiaoshi });
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBiaoshiSkillCDTime]", "{0:d}", new object[] { this.iBiaoshiSkillCDTime });
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            return tdr_error;
        }
    }
}
