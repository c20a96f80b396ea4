/*
 * Converts one unsigned byte, bResult, between this object and TDR byte buffers, and prints it as
 * text. The byte[] entry points check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and call
 * the buffer overloads through the interface cast. Those overloads clamp the version and then
 * write or read the single field. With no nested data, the encoded form is exactly one byte.
 */
namespace net
{
    public class CSResBuyBackItem : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSResBuyBackItem()
        {
        }

        public byte bResult;

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Makes no change to bResult and returns success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// A null or empty array, or a size beyond its length, fails with
        /// TDR_ERR_INVALID_BUFFER_PARAMETER. buffer and usedSize are written back only after a
        /// successful pack.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);

            iRet = ((IPackable)this).pack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A version of 0 or one above CURRVERSION becomes CURRVERSION. With both constants at
            // 1, passing 0 or 4 encodes as version 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // A request below BASEVERSION fails before bResult is written.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeUInt8(bResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// usedSize is taken from the read buffer whether unpacking succeeds or fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            iRet = ((IUnpackable)this).unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads straight into bResult. A read error is returned to the caller unchanged.
            iRet = srcBuf.readUInt8(ref bResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            iRet = ((IUnpackable)this).load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// disableEndian runs on the caller's buffer before the version check and the read, so it
        /// happens even when the version is rejected.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads the same single byte as unpack. Apart from the endian call, load and unpack do
            // the same work here.
            iRet = srcBuf.readUInt8(ref bResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Builds text in a new TdrVisualBuf and copies it to buffer even if printing fails.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = ((IUnpackable)this).visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Prints bResult under the label [bResult] with the decimal format {0:d}.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "{0:d}", bResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Only an empty array, or a size larger than the array, gives
        /// TDR_ERR_INVALID_BUFFER_PARAMETER. Otherwise the TdrReadBuf overload's result is
        /// returned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            iRet = ((IUnpackable)this).getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// This type defines no size information, so this always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is never written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
