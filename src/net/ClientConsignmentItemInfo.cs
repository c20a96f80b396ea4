/*
 * Serializes one record to and from TDR buffers and prints it as indented text. The record holds a
 * ulong identifier, an int unit price, a nested CSItemInfo, an expiry int and a level int. Each
 * byte[] overload checks the array, wraps it in a read or write buffer and delegates to the
 * matching buffer overload. pack, unpack and load all visit the fields in the same fixed order and
 * stop at the first non-success code. They pass the clamped cutVer into CSItemInfo, so the nested
 * record is processed at the same version. visualize walks the same order and prints the
 * CSItemInfo block one indent level deeper.
 */
namespace net
{
    public class ClientConsignmentItemInfo: IPackable, IUnpackable, tsf4g_csharp_interface {
        public ulong ullConsignmentGID;
        public int iUnitPrice;
        /// <summary>
        /// Created by the constructor so every serializer and visualize can call into it. unpack
        /// and load fill it in place rather than replacing it.
        /// </summary>
        public CSItemInfo stCSItemInfo;
        public int iExpireTime;
        public int iLevel;

        public ClientConsignmentItemInfo ()
        {
            stCSItemInfo = new CSItemInfo();
        }

        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so every accepted cutVer is clamped to 1 before
        /// it reaches CSItemInfo.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Does no work and reports TDR_NO_ERROR; the fields and the nested record keep their
        /// current values.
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
            // The caller's buffer and usedSize are replaced only on success.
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
            // A cutVer of 0 or 7 both become 1 here.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The write order is identifier, price, nested item, expiry, then level. unpack and
            // load read in exactly this order; reading in any other order would misalign every
            // later field.
            iRet = destBuf.writeUInt64(ullConsignmentGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = destBuf.writeInt32(iUnitPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            // The nested record writes into the same destBuf, so its bytes sit between iUnitPrice
            // and iExpireTime. An error from it stops the write before the last two ints.
            iRet = stCSItemInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = destBuf.writeInt32(iExpireTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = destBuf.writeInt32(iLevel);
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
            // usedSize is reported even when unpacking fails, showing how far reading got.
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
            // The reads mirror the order pack writes in, field for field.
            iRet = srcBuf.readUInt64(ref ullConsignmentGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = srcBuf.readInt32(ref iUnitPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            // Fills the existing stCSItemInfo in place through its unpack method, continuing from
            // the same srcBuf position.
            iRet = stCSItemInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = srcBuf.readInt32(ref iExpireTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = srcBuf.readInt32(ref iLevel);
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
            iRet = srcBuf.readInt32(ref iUnitPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            // The nested record is read with load as well, so the whole tree goes through the load
            // path.
            iRet = stCSItemInfo.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = srcBuf.readInt32(ref iExpireTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = srcBuf.readInt32(ref iLevel);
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
            
            // Fields print in the same order as they are serialized, each with its bracketed name
            // and a decimal format.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullConsignmentGID]", "{0:d}", ullConsignmentGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnitPrice]", "{0:d}", iUnitPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            // Prints only the label for the nested record; its fields come from
            // stCSItemInfo.visualize below.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSItemInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            /*newline&indent*/
            if (0 > indent)
            {
                iRet = stCSItemInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // A non-negative indent is deepened by one here (for example, 0 becomes 1), so
                // nested fields print under the label. A negative indent was passed through
                // unchanged above.
                iRet = stCSItemInfo.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The remaining ints print at the original indent after the nested block returns.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExpireTime]", "{0:d}", iExpireTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;

            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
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
