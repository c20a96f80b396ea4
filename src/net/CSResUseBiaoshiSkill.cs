/*
 * Moves a single signed 32-bit result code between this object and a byte stream. The byte-array
 * overloads check the array against size, wrap it in a TDR reader or writer, and call the buffer
 * overloads. Those clamp cutVer and then read or write iResult as four bytes. visualize prints the
 * value in decimal.
 */
namespace net
{
    /// <summary>
    /// The whole record is iResult, so load, pack and unpack each move exactly four bytes.
    /// </summary>
    public class CSResUseBiaoshiSkill : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Signed 32-bit value, negative numbers included, passed through without any check on its
        /// range.
        /// </summary>
        public int iResult;
        /// <summary>
        /// A clamped cutVer that is still below this makes every buffer overload return
        /// TDR_ERR_CUTVER_TOO_SMALL.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// A cutVer of 0, or any cutVer greater than this, is replaced by it.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Leaves iResult as it was and returns success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            return tdr_error;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            TdrError.ErrorType tdr_error;
            // Fails on an empty array or a size over its length.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return tdr_error;
            }
            TdrReadBuf buff = new TdrReadBuf(ref buffer, size);
            // After the checks, the buffer overload below always answers
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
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
            // Reported on success and on failure alike.
            usedSize = buff.getUsedSize();
            return tdr_error;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Only load calls disableEndian before reading; unpack goes straight to the version
            // check.
            srcBuf.disableEndian();
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            // With both versions at 1, a cutVer of 0 or 9 becomes 1, so the BASEVERSION check
            // passes.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                return tdr_error;
            }
            // If fewer than four bytes remain, the reader's error is returned and iResult is
            // unchanged, as far as the reader leaves it.
            tdr_error = srcBuf.readInt32(ref this.iResult);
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
                // The caller's array and usedSize (4 here) are updated only when the write
                // succeeded.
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
            tdr_error = destBuf.writeInt32(this.iResult);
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
            // Copied out whether or not unpack succeeded.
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
            tdr_error = srcBuf.readInt32(ref this.iResult);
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
            // Assigned even if printing failed early.
            buffer = visualBuf.getVisualBuf();
            return tdr_error;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            // Printed in decimal, for example -1 as -1.
            tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", new object[] { this.iResult });
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            return tdr_error;
        }
    }
}
