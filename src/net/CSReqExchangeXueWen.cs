/*
 * Request payload of one signed 32-bit item number, moved through the TDR routines. The byte[]
 * overloads check the array, wrap it in a TdrReadBuf or TdrWriteBuf and delegate to buffer
 * overloads, which clamp cutVer and then read or write iItemNo. load and unpack read the same
 * field and differ only in that load calls disableEndian first. visualize prints the value as a
 * single decimal line.
 */
namespace net
{
    public class CSReqExchangeXueWen : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// The only field on the wire, so a successful pack writes just the four bytes of this
        /// Int32.
        /// </summary>
        public int iItemNo;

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
        /// Rejects a null or empty array and a size beyond its length; once reading starts,
        /// usedSize is copied from the read buffer whether load succeeds or fails.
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
            // Called on the load path only; unpack reads iItemNo without it.
            srcBuf.disableEndian();
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or any value above 1 is replaced by CURRVERSION, so 0 and 9 both
            // become 1 and the BASEVERSION check that follows passes.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            error = srcBuf.readInt32(ref this.iItemNo);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// On success, buffer is reassigned from destBuf.getBeginPtr() and usedSize is set; on any
        /// error both stay as the caller passed them.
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
            // A failed write is returned as is, and the byte[] pack overload then leaves buffer
            // and usedSize unchanged.
            error = destBuf.writeInt32(this.iItemNo);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// usedSize is set from the read buffer after unpack returns, including on failure.
        /// </summary>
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

        /// <summary>
        /// Performs the same single read as load, without the disableEndian call.
        /// </summary>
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
            error = srcBuf.readInt32(ref this.iItemNo);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Text is built in a new TdrVisualBuf and assigned to buffer whatever the result.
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
            // The {0:d} format string asks for iItemNo in decimal.
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemNo]", "{0:d}", this.iItemNo);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }
    }
}
