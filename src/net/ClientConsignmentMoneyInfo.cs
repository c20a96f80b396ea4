/*
 * Serializes a flat record of five scalars to and from TDR buffers and prints them as labelled
 * text: a ulong identifier, a byte type code, two longs and an int. No field nests another TDR
 * type, so pack, unpack and load are straight runs of write or read calls in one fixed order, each
 * returning the first non-success code. The byte[] overloads validate the array, wrap it and
 * delegate to the buffer overloads. visualize prints the same fields in the same order at a single
 * indent level.
 */
namespace net
{
    public class ClientConsignmentMoneyInfo: IPackable, IUnpackable, tsf4g_csharp_interface {
        public ulong ullConsignmentGID;
        public byte bMoneyType;
        /// <summary>
        /// Both this field and llPrice are signed 64-bit values, written and read with the Int64
        /// calls, so negative values round-trip unchanged.
        /// </summary>
        public long llMoneyCount;
        public long llPrice;
        public int iExpireTime;

        /// <summary>
        /// With both versions at 1, any cutVer of 0 or above 1 is clamped to 1. These fields have
        /// no version-dependent branches.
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
            // The caller's buffer and usedSize are replaced only when every field was written.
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
            // For example, cutVer 0 becomes 1 and cutVer 4 becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The order is identifier, type byte, count, price, then expiry. At the C# sizes of
            // these types, one record is 8+1+8+8+4 = 29 bytes.
            iRet = destBuf.writeUInt64(ullConsignmentGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            // The type byte sits between two 8-byte fields, so any reader must take exactly one
            // byte here to keep the following longs aligned with the stream.
            iRet = destBuf.writeUInt8(bMoneyType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = destBuf.writeInt64(llMoneyCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = destBuf.writeInt64(llPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = destBuf.writeInt32(iExpireTime);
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
            // usedSize is set even on failure, so it reports how far reading got before the error.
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
            // The reads mirror pack field for field; changing either order alone would shift every
            // later value.
            iRet = srcBuf.readUInt64(ref ullConsignmentGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = srcBuf.readUInt8(ref bMoneyType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = srcBuf.readInt64(ref llMoneyCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = srcBuf.readInt64(ref llPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = srcBuf.readInt32(ref iExpireTime);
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
            // As in unpack, usedSize is set whatever the result.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // load differs from unpack in that it calls disableEndian on the source buffer before
            // reading any field.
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
            iRet = srcBuf.readUInt64(ref ullConsignmentGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = srcBuf.readUInt8(ref bMoneyType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = srcBuf.readInt64(ref llMoneyCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = srcBuf.readInt64(ref llPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = srcBuf.readInt32(ref iExpireTime);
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
            
            // Each field prints with its bracketed name and a decimal format, in serialization
            // order.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullConsignmentGID]", "{0:d}", ullConsignmentGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMoneyType]", "{0:d}", bMoneyType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llMoneyCount]", "{0:d}", llMoneyCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llPrice]", "{0:d}", llPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExpireTime]", "{0:d}", iExpireTime);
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
