/*
 * Holds two byte counts, bCurrKillNum then bMaxKillNum, and serialises them as two consecutive
 * unsigned 8-bit values in that order. The byte-array overloads check their arguments, wrap the
 * array in a read or write buffer and call the buffer overloads. Those normalise cutVer and move
 * the two fields one after the other, returning at the first error. load repeats unpack after a
 * disableEndian call, visualize prints both values in hex, and getSizeInfo supplies no size.
 */
namespace net
{

    public class CSResGetNoReqKillInfo:
            IPackable
            ,IUnpackable
            ,tsf4g_csharp_interface
    {
        /// <summary>
        /// Nothing compares the two counts: a bCurrKillNum of 7 with a bMaxKillNum of 5 packs,
        /// unpacks and prints without complaint.
        /// </summary>
        public byte bCurrKillNum;
        /// <summary>
        /// Comes second in every sequence; pack, unpack, load and visualize must all keep
        /// bCurrKillNum before it or the two bytes swap meaning.
        /// </summary>
        public byte bMaxKillNum;
        public CSResGetNoReqKillInfo()
        {
        }
        /// <summary>
        /// Both are 1, so after the clamp in each method cutVer is always 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            return _error;
        }

        /// <summary>
        /// Rejects a null array, an empty array or a size larger than the array before packing.
        /// Only a successful pack updates buffer and usedSize; a failed one leaves both as the
        /// caller supplied them.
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
            // Example of the clamp: cutVer 0 becomes 1, cutVer 4 becomes 1, cutVer 1 stays 1.
            if ((0 == cutVer) || (CSResGetNoReqKillInfo.CURRVERSION < cutVer))
            {
                cutVer = CSResGetNoReqKillInfo.CURRVERSION;
            }

            if (CSResGetNoReqKillInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // If this first write succeeds and the next one fails, destBuf already holds
            // bCurrKillNum and the error from writeUInt8 is returned.
            _error = destBuf.writeUInt8(this.bCurrKillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = destBuf.writeUInt8(this.bMaxKillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// usedSize is copied from the read buffer even when unpack fails, so the caller sees the
        /// buffer's count at the point of failure.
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
            if ((0 == cutVer) || (CSResGetNoReqKillInfo.CURRVERSION < cutVer))
            {
                cutVer = CSResGetNoReqKillInfo.CURRVERSION;
            }

            if (CSResGetNoReqKillInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads land directly in the fields. A failure on bMaxKillNum leaves bCurrKillNum
            // already replaced while bMaxKillNum keeps whatever readUInt8 left in it.
            _error = srcBuf.readUInt8(ref this.bCurrKillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = srcBuf.readUInt8(ref this.bMaxKillNum);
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
        /// Same reads in the same order as unpack, preceded by disableEndian on the caller's
        /// buffer. This method does not reverse that call.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CSResGetNoReqKillInfo.CURRVERSION < cutVer))
            {
                cutVer = CSResGetNoReqKillInfo.CURRVERSION;
            }

            if (CSResGetNoReqKillInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = srcBuf.readUInt8(ref this.bCurrKillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = srcBuf.readUInt8(ref this.bMaxKillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// The text collected by the inner overload is assigned to buffer even when that overload
        /// reports an error.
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
            // 0x{0:x2} is a .NET composite format giving two lowercase hex digits, so a count of
            // 12 prints as 0x0c.
            _error= TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurrKillNum]", "0x{0:x2}", this.bCurrKillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error= TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMaxKillNum]", "0x{0:x2}", this.bMaxKillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Checks the array and size, then returns the buffer overload's result; sizeInfo is only
        /// ever changed by that overload, which never changes it.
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
        /// Unconditionally returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
