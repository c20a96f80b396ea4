/*
 * Holds a short role record (a 64-bit ID, a name stored as a zero-terminated byte string of at
 * most 48 bytes including its terminator, and four numeric fields) and converts it to and from TDR
 * byte buffers. pack and unpack use a variable layout in which the name is preceded by a 4-byte
 * count that includes the terminator. load reads a fixed layout in which the name always takes 48
 * bytes and has no count. Each byte-array entry point checks its arguments, wraps the array in a
 * TdrWriteBuf or TdrReadBuf and calls the buffer-level overload, which handles fields in
 * declaration order and returns the first error code it meets.
 */
namespace net
{
    public class BriefRoleDB : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates the name buffer at its full capacity of 48 bytes (0x30), the same value as
        /// LENGTH_szRoleName.
        /// </summary>
        public BriefRoleDB()
        {
            this.szRoleName = new byte[0x30];
        }

        /// <summary>
        /// Oldest and newest accepted layout version. Both are 1, so after clamping, every cutVer
        /// used in pack, unpack and load equals 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public ulong ullRoleID;
        public byte[] szRoleName;
        public uint dwIconID;
        public byte bStartFromGC;
        public uint dwSnsVipFlag;
        public uint dwXinyueLevel;
        /// <summary>
        /// Capacity of szRoleName in bytes, terminator included. pack refuses names of 48 or more
        /// bytes, and unpack accepts length prefixes from 1 up to 48.
        /// </summary>
        public static readonly uint LENGTH_szRoleName = 48;
        /// <summary>
        /// Does no work and always reports success; the constructor has already allocated the name
        /// buffer.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// Refuses a null or empty array, or a size larger than the array, and then packs through a
        /// TdrWriteBuf limited to size bytes. buffer and usedSize are assigned only when packing
        /// succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer != null) && ((buffer.GetLength(0) != 0) && (size <= buffer.GetLength(0))))
            {
                TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
                TdrWriteBuf buf = new TdrWriteBuf(ref buffer, size);
                type = this.pack(ref buf, cutVer);
                if (type == TdrError.ErrorType.TDR_NO_ERROR)
                {
                    buffer = buf.getBeginPtr();
                    usedSize = buf.getUsedSize();
                }
                return type;
            }
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION before it is
            // compared with BASEVERSION.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            type = destBuf.writeUInt64(this.ullRoleID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // Records where the 4-byte length prefix goes and reserves room for it. The real
            // length is known only after the name and its terminator are written, so it is written
            // into stridTail afterwards.
            int stridTail = destBuf.getUsedSize();
            type = destBuf.reserve(4);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            int stridBase = destBuf.getUsedSize();
            // cstrlen counts bytes up to the first zero. A name of 48 or more bytes would leave no
            // room for the terminator within LENGTH_szRoleName, so it is refused.
            int len = TdrTypeUtil.cstrlen(this.szRoleName);
            if (len >= LENGTH_szRoleName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            type = destBuf.writeCString(this.szRoleName, len);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // Writes the terminator separately, because writeCString is given only the len name
            // bytes.
            type = destBuf.writeUInt8(0);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // The prefix counts the name bytes plus the terminator, measured from just after the
            // reserved slot. Example: a 3-byte name gives bufLen 4, which is written into the 4
            // bytes at stridTail.
            int bufLen = destBuf.getUsedSize() - stridBase;
            type = destBuf.writeUInt32((uint) bufLen, stridTail);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = destBuf.writeUInt32(this.dwIconID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = destBuf.writeUInt8(this.bStartFromGC);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = destBuf.writeUInt32(this.dwSnsVipFlag);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = destBuf.writeUInt32(this.dwXinyueLevel);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            return type;
        }

        /// <summary>
        /// Wraps the array in a TdrReadBuf limited to size bytes. usedSize is set whether or not
        /// unpack succeeds.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer != null) && ((buffer.GetLength(0) != 0) && (size <= buffer.GetLength(0))))
            {
                TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
                TdrReadBuf buf = new TdrReadBuf(ref buffer, size);
                type = this.unpack(ref buf, cutVer);
                usedSize = buf.getUsedSize();
                return type;
            }
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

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
            type = srcBuf.readUInt64(ref this.ullRoleID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            uint stridLen = 0;
            // Reads the name's length prefix, which includes the terminator, and refuses it if it
            // claims more bytes than remain in srcBuf.
            type = srcBuf.readUInt32(ref stridLen);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            if (stridLen > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The array is replaced only when the prefix is larger than its current length, and
            // the new array is exactly stridLen bytes. Prefixes above 48 are refused. An array
            // that is already long enough is kept.
            if (stridLen > this.szRoleName.GetLength(0))
            {
                if (stridLen <= LENGTH_szRoleName)
                {
                    this.szRoleName = new byte[stridLen];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if (1 > stridLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            type = srcBuf.readCString(ref this.szRoleName, (int) stridLen);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // The string that was read must end on a zero, and its first zero must be that last
            // byte. Example: prefix 4 with the bytes 'A','b',0,0 fails the second check, because
            // cstrlen gives 2 and 2 + 1 is not 4.
            if (this.szRoleName[((int) stridLen) - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int strlenOfSzRoleName = TdrTypeUtil.cstrlen(this.szRoleName) + 1;
            if (stridLen != strlenOfSzRoleName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            type = srcBuf.readUInt32(ref this.dwIconID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt8(ref this.bStartFromGC);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwSnsVipFlag);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwXinyueLevel);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            return type;
        }

        /// <summary>
        /// Applies the same argument checks as unpack, but reads the fixed layout through the
        /// buffer-level load. usedSize is set on failure as well.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer != null) && ((buffer.GetLength(0) != 0) && (size <= buffer.GetLength(0))))
            {
                TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
                TdrReadBuf buf = new TdrReadBuf(ref buffer, size);
                type = this.load(ref buf, cutVer);
                usedSize = buf.getUsedSize();
                return type;
            }
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Turns off endian handling on srcBuf before any read. Because srcBuf is passed by
            // ref, this setting is still in effect on the caller's buffer after the method
            // returns. unpack makes no such call.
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
            type = srcBuf.readUInt64(ref this.ullRoleID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // In this layout the name has no length prefix and always takes LENGTH_szRoleName
            // bytes. A shorter array is replaced with a 48-byte one, and no terminator check is
            // made.
            int length_szRoleName = (int) LENGTH_szRoleName;
            if (this.szRoleName.GetLength(0) < length_szRoleName)
            {
                this.szRoleName = new byte[LENGTH_szRoleName];
            }
            type = srcBuf.readCString(ref this.szRoleName, length_szRoleName);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwIconID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt8(ref this.bStartFromGC);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwSnsVipFlag);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwXinyueLevel);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            return type;
        }

        /// <summary>
        /// Prints into a new TdrVisualBuf and returns its text in buffer even when a print step
        /// fails.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            type = this.visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return type;
        }

        /// <summary>
        /// Prints the fields in declaration order, each under its bracketed name. bStartFromGC is
        /// shown as two hex digits and the other fields in decimal.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", this.ullRoleID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", this.szRoleName);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwIconID]", "{0:d}", this.dwIconID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStartFromGC]", "0x{0:x2}", this.bStartFromGC);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSnsVipFlag]", "{0:d}", this.dwSnsVipFlag);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwXinyueLevel]", "{0:d}", this.dwXinyueLevel);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            return type;
        }

        /// <summary>
        /// Checks the array and wraps it, but the buffer-level overload reads nothing.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType type = this.getSizeInfo(srcBuf, ref sizeInfo);
            return type;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
