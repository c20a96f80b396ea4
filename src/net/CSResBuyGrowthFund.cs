/*
 * Encodes and decodes a response holding a single signed 32-bit integer, iResult, in the TDR
 * format. Byte-array methods validate the array and size, wrap it in a TdrWriteBuf or TdrReadBuf,
 * and call the buffer overloads. Those overloads do the actual work and can also be called by an
 * enclosing structure with its own buffer. The pack, unpack and load buffer overloads normalise
 * cutVer into BASEVERSION..CURRVERSION before moving iResult, and load calls disableEndian on the
 * reader before anything else. visualize writes iResult as labelled decimal text.
 */
using System;

namespace net
{
    public class CSResBuyGrowthFund : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Both version bounds are 1, so the clamping below always settles on cutVer 1 and the
        /// layout never varies.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// The whole payload: packed as one Int32, and read back into this field by unpack or load.
        /// </summary>
        public Int32 iResult;

        public CSResBuyGrowthFund()
        {
        }

        /// <summary>
        /// Needs no setup; it reports TDR_NO_ERROR and leaves iResult as it is.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            return _error;
        }

        /// <summary>
        /// Bad arguments (a null or empty array, or a size over its length) give
        /// TDR_ERR_INVALID_BUFFER_PARAMETER, and nothing is written.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType _error = pack(ref destBuf, cutVer);
            // On any error buffer and usedSize are left untouched, so a caller must check the
            // return value before using usedSize.
            if (_error == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return _error;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            // 0 means the newest version and values that are too large are cut down, so cutVer 0
            // and 9 both run as 1.
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = destBuf.writeInt32(iResult);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Uses the first size bytes of buffer; the argument checks match pack.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _error = unpack(ref srcBuf, cutVer);

            // Filled in even when unpack reports an error, so it reflects how far the reader got.
            usedSize = srcBuf.getUsedSize();

            return _error;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = srcBuf.readInt32(ref iResult);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Same as the unpack wrapper, except that it calls load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _error = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return _error;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Runs before version handling, so the reader is changed even on an early return; it
            // is the only step load adds over unpack here.
            srcBuf.disableEndian();

            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = srcBuf.readInt32(ref iResult);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Each call renders into a new TdrVisualBuf, and its text is returned even when
            // printing failed.
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType _error = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();
            return _error;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            // Decimal output under the label [iResult], so a result of -1 shows as -1.
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Rejects an empty array or a size past its end, then wraps the array for the overload
        /// below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _error = getSizeInfo(srcBuf, ref sizeInfo);

            return _error;
        }

        /// <summary>
        /// Fails every time with TDR_ERR_HAVE_NOT_SET_SIZEINFO and does not write sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
