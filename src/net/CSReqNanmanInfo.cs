/*
 * Serializes a request message whose only content is the single byte Reverse. Every operation
 * comes in two overloads. One takes a raw byte array, checks it, wraps it in a TdrWriteBuf,
 * TdrReadBuf or TdrVisualBuf, and delegates. The other does the work on that wrapper, so an
 * enclosing message can chain its fields through one shared buffer. pack writes the byte, unpack
 * and load read it back, visualize renders it as text, and getSizeInfo is not supported.
 */
namespace net
{
    public class CSReqNanmanInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Version bounds for the cutVer argument. Both are 1, so after the clamp in pack, unpack
        /// and load every cutVer is treated as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// The whole payload, written and read as one unsigned 8-bit value with no
        /// version-dependent fields.
        /// </summary>
        public byte Reverse;
        public CSReqNanmanInfo()
        {
        }
        #region construct
        /// <summary>
        /// There are no fields that need defaults, so construct only reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        #endregion
        #region pack
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size that claims more bytes than the array
            // holds, before any wrapper is built.
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);
            // Only on success are buffer replaced by the writer's begin pointer and usedSize set;
            // a successful pack reports 1 byte used. On failure both keep the values the caller
            // passed in.
            if (iRet == 0)
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means the current version, and one newer than CURRVERSION is clamped
            // down to it; for example, 0 or 7 both become 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeUInt8(Reverse);
            if (iRet != 0)
            {
                return iRet;
            }
            return iRet;
        }
        #endregion
        #region unpack
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref hostBuf, cutVer);
            // usedSize is copied back whether or not unpacking succeeded, unlike pack, which
            // updates it only on success.
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref Reverse);
            if (iRet != 0)
            {
                return iRet;
            }
            return iRet;
        }
        #endregion
        #region load
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Differs from unpack only in calling disableEndian on the reader before the byte is
            // read; this method does not re-enable it afterwards.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref Reverse);
            if (iRet != 0)
            {
                return iRet;
            }
            return iRet;
        }
        #endregion
        #region visualize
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
            // Prints the byte as two-digit lowercase hex, so a Reverse of 10 shows as 0x0a.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[Reverse]", "0x{0:x2}", Reverse );
            if (iRet != 0)
            {
                return iRet;
            }
            return iRet;
        }
        #endregion
        #region getSizeInfo
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // The buffer is validated here, but the overload below never reads it, so even a valid
            // buffer ends in TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        #endregion
    }
}
