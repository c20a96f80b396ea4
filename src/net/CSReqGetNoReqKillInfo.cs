/*
 * Carries one integer field, iReserve, and converts it to and from bytes through the Tdr buffer
 * types. The byte-array overloads of pack, unpack and load each check the array and size and wrap
 * the array in a TdrWriteBuf or TdrReadBuf. They then call the overload that takes the buffer by
 * ref, which clamps cutVer and moves the single field. visualize renders the field as text, and
 * getSizeInfo reports no size at all.
 */
namespace net
{

    public class CSReqGetNoReqKillInfo:
            IPackable
            ,IUnpackable
            ,tsf4g_csharp_interface
    {
        /// <summary>
        /// The only payload field: writeInt32 writes it in pack, and readInt32 reads it back in
        /// unpack and load.
        /// </summary>
        public int iReserve;
        public CSReqGetNoReqKillInfo()
        {
        }
        /// <summary>
        /// Both versions are 1, and every method clamps cutVer into range before using it, so any
        /// cutVer a caller passes ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            return _error;
        }

        /// <summary>
        /// A null array, an empty array or a size larger than the array is refused before any
        /// buffer is built. buffer and usedSize are replaced from the write buffer only when
        /// packing succeeds; on failure both keep the caller's values.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref srcBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION: 0 becomes 1 and
            // 5 becomes 1.
            if ((0 == cutVer) || (CSReqGetNoReqKillInfo.CURRVERSION < cutVer))
            {
                cutVer = CSReqGetNoReqKillInfo.CURRVERSION;
            }

            // Checked after the clamp, so the call is refused before any byte is written.
            if (CSReqGetNoReqKillInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = destBuf.writeInt32(this.iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// usedSize is taken from the read buffer whether or not the inner unpack succeeded, unlike
        /// pack, which leaves it untouched on failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref destBuf, cutVer);
            usedSize = destBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CSReqGetNoReqKillInfo.CURRVERSION < cutVer))
            {
                cutVer = CSReqGetNoReqKillInfo.CURRVERSION;
            }

            if (CSReqGetNoReqKillInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = srcBuf.readInt32(ref this.iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            return _error;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref destBuf, cutVer);
            usedSize = destBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Same steps as unpack except for the disableEndian call on the caller's buffer. Nothing
        /// here reverses that call, so it stays in effect for later reads from srcBuf.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CSReqGetNoReqKillInfo.CURRVERSION < cutVer))
            {
                cutVer = CSReqGetNoReqKillInfo.CURRVERSION;
            }

            if (CSReqGetNoReqKillInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = srcBuf.readInt32(ref this.iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Builds a new TdrVisualBuf, fills it through the other overload and copies its text into
        /// buffer even when that overload returned an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            // iReserve is printed with {0:d}, in decimal, unlike the byte fields of the other
            // messages in this namespace, which use hex.
            _error= TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", this.iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            return _error;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBufTmp = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBufTmp, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo,
        /// so the byte-array overload above can only ever pass this error along.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
