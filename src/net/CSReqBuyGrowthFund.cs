/*
 * Encodes and decodes a request carrying one signed 32-bit integer, iGrowthFundClass, in the TDR
 * binary format. Each byte-array method (pack, unpack, load, getSizeInfo) checks the array and
 * size, wraps them in a TdrWriteBuf or TdrReadBuf, and hands off to the overload of the same name
 * that takes the buffer object, which is the form an enclosing message would call. The pack,
 * unpack and load buffer overloads first clamp cutVer against BASEVERSION and CURRVERSION, then
 * move the single field. load differs from unpack only by calling disableEndian on the reader.
 * visualize turns the field into indented text.
 */
using System;

namespace net
{
    public class CSReqBuyGrowthFund : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Together with CURRVERSION this sets the range cutVer is clamped to; since both are 1,
        /// any cutVer passed in ends up as 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// The only field on the wire, so a packed message is just this one 32-bit integer.
        /// </summary>
        public Int32 iGrowthFundClass;

        public CSReqBuyGrowthFund()
        {
        }

        /// <summary>
        /// Does nothing and always reports TDR_NO_ERROR; iGrowthFundClass keeps whatever value it
        /// already has, which is zero on a new object.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            return _error;
        }

        /// <summary>
        /// A null or empty array, or a size larger than the array, is rejected before any writing;
        /// size caps how many bytes the writer may use.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType _error = pack(ref destBuf, cutVer);
            // buffer and usedSize are replaced only on success, so after a failed pack the
            // caller's usedSize is left as it was.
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

            // cutVer 0 means the newest version, and anything above CURRVERSION is cut down to it,
            // so 0 and 7 both become 1 here.
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = destBuf.writeInt32(iGrowthFundClass);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Same argument checks as pack; the decoded value lands in iGrowthFundClass rather than in
        /// an out parameter.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _error = unpack(ref srcBuf, cutVer);

            // usedSize is set from the reader even when unpack failed, so after an error it
            // reports how far the reader had got.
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

            _error = srcBuf.readInt32(ref iGrowthFundClass);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Same checks and flow as the unpack wrapper, but it routes to the load overload.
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
            // Called before the version check, so the reader is changed even if load then returns
            // with an error; for this message it is the one step separating load from unpack.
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

            _error = srcBuf.readInt32(ref iGrowthFundClass);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A fresh TdrVisualBuf is used for each call, and its text is copied to buffer even
            // when printing failed, so buffer can hold partial output.
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType _error = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();
            return _error;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            // The format "{0:d}" prints the value in decimal under the label [iGrowthFundClass],
            // so -3 appears as -3.
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGrowthFundClass]", "{0:d}", iGrowthFundClass);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // Rejects an empty array or a size past its end, then builds a reader and asks the
            // overload below.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _error = getSizeInfo(srcBuf, ref sizeInfo);

            return _error;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO every time without reading srcBuf or writing
        /// sizeInfo, so no message length can be learned from this type.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
