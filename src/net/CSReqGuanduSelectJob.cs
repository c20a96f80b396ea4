/*
 * Serializes a two-field request to and from TDR buffers and renders it as text: a signed 8-bit
 * iJobType followed by a 32-bit iNPCId. Each byte-array method checks the array and size, wraps
 * the array in a TdrReadBuf or TdrWriteBuf, and calls the buffer overload of the same name. That
 * overload clamps cutVer and then moves the fields in a fixed order. load and unpack read the same
 * layout, and load differs only in calling disableEndian on the source buffer first. pack must
 * keep the same field order as load and unpack, or a packed record will not read back.
 */
namespace net
{
    public class CSReqGuanduSelectJob : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// These are the oldest and newest accepted layout versions; the static constructor sets
        /// both to 1, and every pack, load and unpack clamps cutVer against them.
        /// </summary>
        public readonly static uint BASEVERSION;
        public readonly static uint CURRVERSION;
        /// <summary>
        /// This field comes first on the wire as one signed byte, and visualize prints it in hex.
        /// </summary>
        public sbyte iJobType;
        public int iNPCId;

        static CSReqGuanduSelectJob()
        {
            BASEVERSION = 1;
            CURRVERSION = 1;
        }

        /// <summary>
        /// This does no work and leaves both fields as they were; it only reports TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType wRet = TdrError.ErrorType.TDR_NO_ERROR;
            return wRet;
        }

        /// <summary>
        /// The array and size are validated, then the call goes to the TdrReadBuf overload, which
        /// always answers TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never written.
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
        /// usedSize is taken from the read buffer even when the read fails, so after a failure it
        /// counts only the bytes consumed before the failing field.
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
            // This call is made on the caller's buffer before any field is read, and it is the
            // only step that unpack(ref TdrReadBuf, uint) does not have.
            srcBuf.disableEndian();
            TdrError.ErrorType wRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION selects the newest layout, so 0 or 7 both become
            // 1 and 1 stays 1. With both constants at 1, every value then passes the BASEVERSION
            // check.
            if (((cutVer == 0) || (cutVer > CURRVERSION)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Fields are read in wire order, and the method stops at the first error. If reading
            // iNPCId fails, iJobType already holds the new value and iNPCId keeps its old one.
            wRet = srcBuf.readInt8(ref this.iJobType);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            wRet = srcBuf.readInt32(ref this.iNPCId);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            return wRet;
        }

        /// <summary>
        /// buffer and usedSize are updated only on success. On failure, the caller's array
        /// reference and usedSize stay as they were.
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
                // The caller's reference is replaced with the write buffer's start array, so the
                // caller continues with whatever array destBuf ended up using.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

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
            // One byte and then four bytes are written, so a full record takes 5 bytes; this order
            // must match the reads in load and unpack.
            wRet = destBuf.writeInt8(this.iJobType);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            wRet = destBuf.writeInt32(this.iNPCId);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            return wRet;
        }

        /// <summary>
        /// This has the same checks as load, but it calls the unpack overload, which skips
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
            wRet = srcBuf.readInt8(ref this.iJobType);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            wRet = srcBuf.readInt32(ref this.iNPCId);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            return wRet;
        }

        /// <summary>
        /// The text is built in a fresh TdrVisualBuf and copied into buffer even when a field fails
        /// to print, so buffer may hold partial output.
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
            // The x2 format prints the byte as two hex digits, so 3 becomes 0x03; iNPCId below is
            // printed as plain decimal.
            wRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iJobType]", "0x{0:x2}", new object[] { this.iJobType });
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            wRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNPCId]", "{0:d}", new object[] { this.iNPCId });
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            return wRet;
        }
    }
}
