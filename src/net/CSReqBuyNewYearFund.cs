/*
 * Encodes and decodes a request whose whole payload is one signed 32-bit integer, iReserve, using
 * the TDR buffer classes. The byte-array forms of pack, unpack, load and getSizeInfo validate
 * their arguments, wrap the array in a TdrWriteBuf or TdrReadBuf and call the matching buffer
 * overload. The same encoding therefore runs whether a caller starts from raw bytes or from a
 * buffer shared with other messages. Before reading or writing, the pack, unpack and load buffer
 * overloads normalise cutVer, and load also calls disableEndian on the reader first. visualize
 * prints the field as labelled text.
 */
using System;

namespace net
{
    public class CSReqBuyNewYearFund : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// cutVer is held between BASEVERSION and CURRVERSION; with both equal to 1 there is a
        /// single layout.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Apart from unpack and load, nothing in this class assigns it, so a new request sends
        /// zero unless the caller sets a value.
        /// </summary>
        public Int32 iReserve;

        public CSReqBuyNewYearFund()
        {
        }

        /// <summary>
        /// No setup is needed: returns TDR_NO_ERROR and leaves iReserve untouched.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            return _error;
        }

        /// <summary>
        /// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array or a size beyond
        /// its length, before any writer is created.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType _error = pack(ref destBuf, cutVer);
            // Only a successful pack copies back the writer's array and used byte count; on
            // failure buffer and usedSize keep their incoming values.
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

            // Example: cutVer 0 or 3 is replaced by CURRVERSION, which is 1, while cutVer 1 is
            // kept.
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = destBuf.writeInt32(iReserve);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Reads from the first size bytes of buffer and returns the same parameter error as pack
        /// for bad input.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _error = unpack(ref srcBuf, cutVer);

            // Assigned after the inner call regardless of its result, so even on an error the
            // caller learns how far reading reached.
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

            _error = srcBuf.readInt32(ref iReserve);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Mirrors the unpack wrapper but forwards to the load overload below.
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
            // Runs first, ahead of the cutVer check, so it affects the reader even when the call
            // later fails; for this message it is the sole difference from unpack.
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

            _error = srcBuf.readInt32(ref iReserve);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Renders into a new TdrVisualBuf and always copies its text to buffer, including
            // after a print error.
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType _error = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();
            return _error;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            // Prints iReserve in decimal under the label [iReserve], with indent and separator
            // passed through to TdrBufUtil.
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", iReserve);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// An empty array or a size larger than it yields the parameter error; otherwise a reader
        /// is built and the buffer overload answers.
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
        /// Always answers TDR_ERR_HAVE_NOT_SET_SIZEINFO, leaving sizeInfo unchanged and srcBuf
        /// unread.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
