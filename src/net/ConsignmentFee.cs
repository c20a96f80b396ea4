/*
 * Serializes a pair of ints, iTime then iFee, to and from TDR buffers and prints them as labelled
 * text. The byte[] overloads validate the array, wrap it in a TdrWriteBuf or TdrReadBuf and call
 * the buffer overloads. Those overloads clamp cutVer to version 1, then handle the two fields in
 * that fixed order and return the first non-success code.
 */
namespace net
{
    public class ConsignmentFee: IPackable, IUnpackable, tsf4g_csharp_interface {
        /// <summary>
        /// Both fields are written and read as signed 32-bit values.
        /// </summary>
        public int iTime;
        public int iFee;

        /// <summary>
        /// With both versions at 1, a cutVer of 0 or anything above 1 is clamped to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Does no work and reports TDR_NO_ERROR; the fields keep their current values.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before any buffer is
            // built.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // The caller's buffer and usedSize are replaced only when both ints were written.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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
            // For example, iTime 3600 and iFee 50 go out as two Int32 writes with 3600 first, and
            // unpack and load read them back in that order.
            iRet = destBuf.writeInt32(iTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = destBuf.writeInt32(iFee);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            return iRet;
        }


        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even on failure, so it reports how far reading got.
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
            iRet = srcBuf.readInt32(ref iTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = srcBuf.readInt32(ref iFee);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            return iRet;
        }


        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // load differs from unpack in that it calls disableEndian on the source buffer before
            // reading either int.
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
            iRet = srcBuf.readInt32(ref iTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = srcBuf.readInt32(ref iFee);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            return iRet;
        }

        /// <summary>
        /// 数据转换成可视字符串
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Both fields print with their bracketed names and a decimal format, at the caller's
            // indent.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTime]", "{0:d}", iTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFee]", "{0:d}", iFee);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            return iRet;
        }

        /// <summary>
        /// Validates the array, then defers to the TdrReadBuf overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, without reading srcBuf or setting
        /// sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    };
}
