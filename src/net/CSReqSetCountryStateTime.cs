/*
 * Holds three byte fields and serialises them as three consecutive unsigned 8-bit values in the
 * order bCountryState, bTimeHour, bTimeMin. The byte-array overloads check their arguments, wrap
 * the array in a read or write buffer and hand off to the buffer overloads. Those normalise cutVer
 * and move the fields one at a time, stopping at the first error. load differs from unpack only in
 * calling disableEndian first, and visualize prints each field in hex.
 */
namespace net
{

    public class CSReqSetCountryStateTime:
            IPackable
            ,IUnpackable
            ,tsf4g_csharp_interface
    {
        /// <summary>
        /// The declaration order matches the order in which pack writes, unpack and load read, and
        /// visualize prints. Reordering one of these sequences without the others shifts every
        /// later byte onto the wrong field.
        /// </summary>
        public byte bCountryState;
        /// <summary>
        /// No range is enforced here or in any method, so any byte from 0 to 255 round-trips
        /// unchanged; a bTimeHour of 25 is carried as is.
        /// </summary>
        public byte bTimeHour;
        public byte bTimeMin;
        public CSReqSetCountryStateTime()
        {
        }
        /// <summary>
        /// Both are 1, so the clamping in pack, unpack and load leaves cutVer at 1 whatever the
        /// caller passes.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            return _error;
        }

        /// <summary>
        /// Invalid arguments are refused first: a null array, an empty array or a size beyond the
        /// array length. On success buffer is replaced by the write buffer's start array and
        /// usedSize by its used count; on failure neither is touched.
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
            // Example: cutVer 0 or cutVer 3 both become 1, and cutVer 1 passes through.
            if ((0 == cutVer) || (CSReqSetCountryStateTime.CURRVERSION < cutVer))
            {
                cutVer = CSReqSetCountryStateTime.CURRVERSION;
            }

            if (CSReqSetCountryStateTime.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Each write is checked before the next. If writing bTimeHour fails, bCountryState has
            // already gone into destBuf and the error from writeUInt8 is returned unchanged.
            _error = destBuf.writeUInt8(this.bCountryState);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = destBuf.writeUInt8(this.bTimeHour);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = destBuf.writeUInt8(this.bTimeMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// usedSize is reported from the read buffer even when the inner unpack fails part-way.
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
            if ((0 == cutVer) || (CSReqSetCountryStateTime.CURRVERSION < cutVer))
            {
                cutVer = CSReqSetCountryStateTime.CURRVERSION;
            }

            if (CSReqSetCountryStateTime.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Values are read straight into this object's fields. If a later read fails, the
            // earlier fields already hold the new bytes and the remaining ones keep their old
            // values.
            _error = srcBuf.readUInt8(ref this.bCountryState);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = srcBuf.readUInt8(ref this.bTimeHour);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = srcBuf.readUInt8(ref this.bTimeMin);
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
        /// Reads the same three bytes in the same order as unpack, after calling disableEndian on
        /// the caller's buffer. That call is not undone before returning.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CSReqSetCountryStateTime.CURRVERSION < cutVer))
            {
                cutVer = CSReqSetCountryStateTime.CURRVERSION;
            }

            if (CSReqSetCountryStateTime.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = srcBuf.readUInt8(ref this.bCountryState);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = srcBuf.readUInt8(ref this.bTimeHour);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = srcBuf.readUInt8(ref this.bTimeMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// The text from the inner overload is copied into buffer even when it reports an error, so
        /// partial output is still returned.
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
            // 0x{0:x2} is a .NET composite format giving two lowercase hex digits, so an hour of
            // 13 shows as 0x0d and a minute of 5 as 0x05.
            _error= TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryState]", "0x{0:x2}", this.bCountryState);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error= TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTimeHour]", "0x{0:x2}", this.bTimeHour);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error= TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTimeMin]", "0x{0:x2}", this.bTimeMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Checks the array and size, then returns whatever the buffer overload returns; sizeInfo
        /// is left as passed in.
        /// </summary>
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
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and neither reads srcBuf nor sets sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
