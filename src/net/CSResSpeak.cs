/*
 * Converts a speak response made of a signed result code and two unsigned 32-bit values to and
 * from bytes, and renders it as text. All three fields have fixed widths, so load and unpack read
 * the same 12-byte sequence, result first, then type, then camp chat type; the only difference is
 * that load first switches the buffer's byte-order setting. The byte[] overloads check the buffer,
 * wrap it and call the buffer-based overloads, which stop at the first failed read or write.
 */
namespace net
{
    /// <summary>
    /// Fields are public and set by callers before pack or read after unpack; their wire order is
    /// iResult, dwType, dwCampChatType, which differs from the declaration order.
    /// </summary>
    public class CSResSpeak : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Both are 1, so load, pack and unpack turn any cutVer, including 0, into 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public uint dwCampChatType;
        public uint dwType;
        public int iResult;

        /// <summary>
        /// Does no work; the fields need no setup.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// Rejects a null or empty buffer, or a size beyond the array; a valid buffer still gets
        /// the not-set result below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            return this.getSizeInfo(srcBuf, ref sizeInfo);
        }

        /// <summary>
        /// No size field is defined for this message, so sizeInfo is never written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// usedSize is set even on failure, so it shows how many bytes were read.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType type = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        /// <summary>
        /// Applied before reading, so the three numbers use the byte order this setting selects.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Each read stops the method at the first error, leaving fields already read changed
            // and later ones unchanged.
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readInt32(ref this.iResult)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt32(ref this.dwType)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt32(ref this.dwCampChatType)))
            {
                return type;
            }
            return type;
        }

        /// <summary>
        /// The caller's buffer reference and usedSize are updated only when packing succeeds; on
        /// success usedSize is 12.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType type = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == type)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return type;
        }

        /// <summary>
        /// Writes the same three 4-byte fields in the order load and unpack read them.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeInt32(this.iResult)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeUInt32(this.dwType)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeUInt32(this.dwCampChatType)))
            {
                return type;
            }
            return type;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType type = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        /// <summary>
        /// Same order as load, but the buffer's current byte-order setting is kept.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readInt32(ref this.iResult)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt32(ref this.dwType)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt32(ref this.dwCampChatType)))
            {
                return type;
            }
            return type;
        }

        /// <summary>
        /// Returns the text even if rendering fails partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType type = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return type;
        }

        /// <summary>
        /// All three fields are printed in decimal, in wire order, one line each.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;

            if (TdrError.ErrorType.TDR_NO_ERROR != (type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", new object[] { this.iResult })))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwType]", "{0:d}", new object[] { this.dwType })))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCampChatType]", "{0:d}", new object[] { this.dwCampChatType })))
            {
                return type;
            }
            return type;
        }
    }
}
