/*
 * Serializes a request whose whole body is one signed byte, iPlaceHolder, to and from TDR buffers,
 * and renders it as text. The byte-array overloads of getSizeInfo, load, pack and unpack validate
 * the array and size, wrap it in a TdrReadBuf or TdrWriteBuf, and call the matching buffer
 * overload. That overload clamps cutVer and then moves the single field. load and unpack read the
 * same one-byte layout, and load only adds a disableEndian call first. visualize builds a
 * TdrVisualBuf and hands back its text.
 */
namespace net
{
    public class CSReqGuanduUpgradeJob : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// These are the accepted layout versions, both set to 1 by the static constructor and used
        /// to clamp cutVer in every pack, load and unpack.
        /// </summary>
        public readonly static uint BASEVERSION;
        public readonly static uint CURRVERSION;
        /// <summary>
        /// This is the only field, so a packed record is exactly one byte.
        /// </summary>
        public sbyte iPlaceHolder;

        static CSReqGuanduUpgradeJob()
        {
            BASEVERSION = 1;
            CURRVERSION = 1;
        }

        /// <summary>
        /// This leaves iPlaceHolder untouched and only returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType wRet = TdrError.ErrorType.TDR_NO_ERROR;
            return wRet;
        }

        /// <summary>
        /// After validation, the call is forwarded to the overload that always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is left unchanged.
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
        /// An empty array or a size larger than the array length is rejected before any buffer is
        /// created.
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
            // usedSize is set whether or not the read succeeded.
            usedSize = srcBuf.getUsedSize();
            return wRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This is made before reading and is the only step unpack's buffer overload lacks.
            srcBuf.disableEndian();
            TdrError.ErrorType wRet = TdrError.ErrorType.TDR_NO_ERROR;
            // 0 and any value above CURRVERSION both become 1, and a cutVer of 1 is kept; with
            // both constants at 1, the next check then always passes.
            if (((cutVer == 0) || (cutVer > CURRVERSION)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // If the byte cannot be read, the read's own error code is returned unchanged.
            wRet = srcBuf.readInt8(ref this.iPlaceHolder);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            return wRet;
        }

        /// <summary>
        /// The output array and usedSize are written back only when pack succeeds.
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
                // The caller's reference is swapped for the write buffer's start array.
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
            // One byte is written here; pack and unpack stay symmetric only while both move just
            // this field.
            wRet = destBuf.writeInt8(this.iPlaceHolder);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            return wRet;
        }

        /// <summary>
        /// This has the same checks and usedSize handling as load, without the disableEndian call.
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
            wRet = srcBuf.readInt8(ref this.iPlaceHolder);
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            return wRet;
        }

        /// <summary>
        /// The text is copied into buffer even if printing failed part way.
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
            // The byte is printed as two hex digits, so 5 appears as 0x05.
            wRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPlaceHolder]", "0x{0:x2}", new object[] { this.iPlaceHolder });
            if ((TdrError.ErrorType.TDR_NO_ERROR != wRet))
            {
                return wRet;
            }
            return wRet;
        }
    }
}
