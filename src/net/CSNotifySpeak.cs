/*
 * Converts a speak notification between its field values and bytes, and renders it as text. There
 * are two byte layouts. Pack and unpack give each of the three strings a 4-byte length prefix and
 * a zero terminator. Load reads the same fields in the same order, but takes each string from a
 * fixed-size slot with no prefix, so bytes written by pack must be read back with unpack, not
 * load. Each byte[] overload checks the buffer, wraps it and hands off to the buffer-based
 * overload, which walks the fields in wire order and stops at the first error. The address field
 * is handled by its own type and gets the same version value.
 */
namespace net
{
    /// <summary>
    /// Fields are public and set directly by callers; the wire order used by load, pack and unpack
    /// differs from the declaration order below, and all three must keep the same order.
    /// </summary>
    public class CSNotifySpeak : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Bounds for the cutVer accepted by load, pack and unpack; since both are 1, every cutVer
        /// is turned into 1 and the too-small error cannot be reached.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Array capacities of the three strings, terminator included: 0x30 is 48 and 0x105 is 261.
        /// Pack rejects a string whose length reaches the capacity, so names carry at most 47 text
        /// bytes and content at most 260.
        /// </summary>
        public static readonly uint LENGTH_szSpeakerRoleName = 0x30;
        public static readonly uint LENGTH_szTargetName = 0x30;
        public static readonly uint LENGTH_szContent = 0x105;
        public byte bKuafuType;
        public byte bSpeakerCountryID;
        public byte bSpeakerFace;
        public byte bSpeakerGender;
        public byte bSpeakerOfficialID;
        public uint dwCampChatType;
        public uint dwColor;
        public uint dwType;
        /// <summary>
        /// Zero-terminated byte strings; load and unpack may swap in a new array of a different
        /// size, so callers should not keep references to the old arrays.
        /// </summary>
        public byte[] szContent;
        public byte[] szSpeakerRoleName;
        public byte[] szTargetName;
        /// <summary>
        /// Created with the object and filled in place by load and unpack rather than replaced.
        /// </summary>
        public CSIPAddr stIPAddress = new CSIPAddr();
        public ulong ullSpeakerRoleID;
        public ulong ullTargetRoleID;

        /// <summary>
        /// Sizes each string array to its full capacity, so pack can measure them and load can read
        /// into them without growing them first.
        /// </summary>
        public CSNotifySpeak()
        {
            this.szSpeakerRoleName = new byte[0x30];
            this.szTargetName = new byte[0x30];
            this.szContent = new byte[0x105];
        }

        /// <summary>
        /// Does no work; the constructor and field initialisers already set up the object.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the array, before wrapping it; any
        /// buffer that passes gets the not-set result from the overload below.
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
        /// This message defines no size field, so the result is always the not-set error and
        /// sizeInfo is left unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Same buffer checks as the other wrappers; the buffer is read only up to size.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType type = this.load(ref srcBuf, cutVer);
            // Set whether or not loading succeeded, so on failure it shows how far reading got.
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        /// <summary>
        /// Reads the fixed-width layout: no length prefixes, and each string occupies its whole
        /// slot.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Applied before any read, so every number below uses the byte order this setting
            // selects.
            srcBuf.disableEndian();
            TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
            // Example: cutVer 0 or 5 becomes CURRVERSION (1); cutVer 1 stays 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Each read stops the method at the first error, so fields read before the failure
            // keep their new values and later ones keep their old ones.
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt32(ref this.dwType)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt32(ref this.dwColor)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt64(ref this.ullSpeakerRoleID)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt8(ref this.bSpeakerCountryID)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt8(ref this.bSpeakerOfficialID)))
            {
                return type;
            }
            // Always takes a fixed 48-byte slot from the buffer, whatever the text length; the
            // array is replaced only if something made it shorter than that.
            int count = 0x30;
            if (this.szSpeakerRoleName.GetLength(0) < count)
            {
                this.szSpeakerRoleName = new byte[LENGTH_szSpeakerRoleName];
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readCString(ref this.szSpeakerRoleName, count)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt8(ref this.bSpeakerGender)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt8(ref this.bSpeakerFace)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt64(ref this.ullTargetRoleID)))
            {
                return type;
            }
            int num2 = 0x30;
            if (this.szTargetName.GetLength(0) < num2)
            {
                this.szTargetName = new byte[LENGTH_szTargetName];
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readCString(ref this.szTargetName, num2)))
            {
                return type;
            }
            // Content occupies a fixed 261-byte slot.
            int num3 = 0x105;
            if (this.szContent.GetLength(0) < num3)
            {
                this.szContent = new byte[LENGTH_szContent];
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readCString(ref this.szContent, num3)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt8(ref this.bKuafuType)))
            {
                return type;
            }
            // The nested address reads from the same buffer position, with the already normalised
            // cutVer.
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = this.stIPAddress.load(ref srcBuf, cutVer)))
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
        /// Wraps the caller's array for writing; the packed bytes and their count are written back
        /// only when packing succeeds.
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
                // Replaces the caller's reference with the write buffer's start, so the caller
                // sees whatever array the writer ended up holding.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return type;
        }

        /// <summary>
        /// Writes the prefixed layout that unpack reads: each string is preceded by a 4-byte byte
        /// count that includes its terminator.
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
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeUInt32(this.dwType)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeUInt32(this.dwColor)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeUInt64(this.ullSpeakerRoleID)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeUInt8(this.bSpeakerCountryID)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeUInt8(this.bSpeakerOfficialID)))
            {
                return type;
            }
            // Notes where the length prefix will go and reserves 4 bytes there; the real count is
            // only known after the string is written and is written back at this offset.
            int usedSize = destBuf.getUsedSize();
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.reserve(4)))
            {
                return type;
            }
            // The string's first byte starts here, so the used size after the terminator minus
            // this gives the prefix value.
            int num2 = destBuf.getUsedSize();
            int length = TdrTypeUtil.cstrlen(this.szSpeakerRoleName);
            // A string of 48 or more text bytes would leave no room for the terminator within the
            // capacity, so it is refused before anything is written for it.
            if (length >= 0x30)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeCString(this.szSpeakerRoleName, length)))
            {
                return type;
            }
            // Only the text bytes up to cstrlen are copied, so the terminator is written
            // separately.
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeUInt8(0)))
            {
                return type;
            }
            // Example: a name "Bob" writes 3 text bytes plus 1 terminator, so 4 goes into the slot
            // reserved at usedSize.
            int num4 = destBuf.getUsedSize() - num2;
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeUInt32((uint)num4, usedSize)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeUInt8(this.bSpeakerGender)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeUInt8(this.bSpeakerFace)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeUInt64(this.ullTargetRoleID)))
            {
                return type;
            }
            // Same reserve, write and back-fill sequence for the target name, with the same
            // 48-byte limit.
            int num5 = destBuf.getUsedSize();
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.reserve(4)))
            {
                return type;
            }
            int num6 = destBuf.getUsedSize();
            int num7 = TdrTypeUtil.cstrlen(this.szTargetName);
            if (num7 >= 0x30)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeCString(this.szTargetName, num7)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeUInt8(0)))
            {
                return type;
            }
            int k = destBuf.getUsedSize() - num6;
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeUInt32((uint)k, num5)))
            {
                return type;
            }
            // Same sequence for the content, limited by its 261-byte capacity.
            int num10 = destBuf.getUsedSize();
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.reserve(4)))
            {
                return type;
            }
            int num11 = destBuf.getUsedSize();
            int num12 = TdrTypeUtil.cstrlen(this.szContent);
            if (num12 >= 0x105)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeCString(this.szContent, num12)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeUInt8(0)))
            {
                return type;
            }
            int num13 = destBuf.getUsedSize() - num11;
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeUInt32((uint)num13, num10)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeUInt8(this.bKuafuType)))
            {
                return type;
            }
            // The nested address writes at the current position with the same cutVer.
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = this.stIPAddress.pack(ref destBuf, cutVer)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeUInt32(this.dwCampChatType)))
            {
                return type;
            }
            return type;
        }

        /// <summary>
        /// Same checks as load; usedSize is reported even when unpacking fails.
        /// </summary>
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
        /// Unlike load, this does not change the buffer's byte-order setting, so numbers are read
        /// under whatever setting the buffer already has.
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
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt32(ref this.dwType)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt32(ref this.dwColor)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt64(ref this.ullSpeakerRoleID)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt8(ref this.bSpeakerCountryID)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt8(ref this.bSpeakerOfficialID)))
            {
                return type;
            }
            // Reads the 4-byte count written by pack, which includes the terminator.
            uint num = 0;
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt32(ref num)))
            {
                return type;
            }
            // A count larger than the bytes still unread is rejected before any array is grown or
            // read into.
            if (num > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The array grows only when the count exceeds its current length, and never past the
            // capacity; a larger existing array is kept and only its first num bytes are
            // overwritten.
            if (num > this.szSpeakerRoleName.GetLength(0))
            {
                if (num > LENGTH_szSpeakerRoleName)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                this.szSpeakerRoleName = new byte[num];
            }
            // A count of 0 is rejected because even an empty string needs its terminator byte.
            if (1 > num)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readCString(ref this.szSpeakerRoleName, (int)num)))
            {
                return type;
            }
            // The last byte counted must be the terminator; for example, count 3 over "Bob" with
            // no zero fails here.
            if (this.szSpeakerRoleName[(int)num - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The measured string length plus its terminator must equal the count: "Bob\0" with
            // count 4 passes, while "Bo\0\0" with count 4 measures 2, gives 3 and is rejected,
            // which stops zeros inside the counted bytes.
            int cstrlen = TdrTypeUtil.cstrlen(this.szSpeakerRoleName);
            cstrlen++;
            if (num != cstrlen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt8(ref this.bSpeakerGender)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt8(ref this.bSpeakerFace)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt64(ref this.ullTargetRoleID)))
            {
                return type;
            }
            // Same prefix, bounds, grow and terminator checks for the target name, which has no
            // gender or face bytes after it.
            uint num3 = 0;
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt32(ref num3)))
            {
                return type;
            }
            if (num3 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (num3 > this.szTargetName.GetLength(0))
            {
                if (num3 > LENGTH_szTargetName)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                this.szTargetName = new byte[num3];
            }
            if (1 > num3)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readCString(ref this.szTargetName, (int)num3)))
            {
                return type;
            }
            if (this.szTargetName[(int)num3 - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int num4 = TdrTypeUtil.cstrlen(this.szTargetName);
            num4++;
            if (num3 != num4)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The content prefix follows directly after the target name's bytes, with the same
            // checks and its own 261-byte limit.
            uint num5 = 0;
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt32(ref num5)))
            {
                return type;
            }
            if (num5 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (num5 > this.szContent.GetLength(0))
            {
                if (num5 > LENGTH_szContent)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                this.szContent = new byte[num5];
            }
            if (1 > num5)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readCString(ref this.szContent, (int)num5)))
            {
                return type;
            }
            if (this.szContent[(int)num5 - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int num6 = TdrTypeUtil.cstrlen(this.szContent);
            num6++;
            if (num5 != num6)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt8(ref this.bKuafuType)))
            {
                return type;
            }
            // The nested address reads from the buffer position left after the chat type byte,
            // with the same cutVer.
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = this.stIPAddress.unpack(ref srcBuf, cutVer)))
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
        /// Returns the text even if rendering fails partway, so the string may hold only the fields
        /// printed before the error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType type = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return type;
        }

        /// <summary>
        /// Prints one line per field in wire order and stops at the first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;

            // Integers use decimal formatting, while single bytes below use two-digit hex, for
            // example 0x07.
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwType]", "{0:d}", new object[] { this.dwType })))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwColor]", "{0:d}", new object[] { this.dwColor })))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSpeakerRoleID]", "{0:d}", new object[] { this.ullSpeakerRoleID })))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSpeakerCountryID]", "0x{0:x2}", new object[] { this.bSpeakerCountryID })))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSpeakerOfficialID]", "0x{0:x2}", new object[] { this.bSpeakerOfficialID })))
            {
                return type;
            }
            // Strings are passed as byte arrays to printString rather than formatted here.
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSpeakerRoleName]", this.szSpeakerRoleName)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSpeakerGender]", "0x{0:x2}", new object[] { this.bSpeakerGender })))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSpeakerFace]", "0x{0:x2}", new object[] { this.bSpeakerFace })))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTargetRoleID]", "{0:d}", new object[] { this.ullTargetRoleID })))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTargetName]", this.szTargetName)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = TdrBufUtil.printString(ref destBuf, indent, separator, "[szContent]", this.szContent)))
            {
                return type;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bKuafuType]", "0x{0:x2}", new object[] { this.bKuafuType })))
            {
                return type;
            }
            // Prints a header line for the address before its nested fields.
            if (TdrError.ErrorType.TDR_NO_ERROR != (type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stIPAddress]", true)))
            {
                return type;
            }
            // A negative indent is passed through unchanged; otherwise the nested fields are
            // indented one level deeper than this object's.
            if (0 > indent)
            {
                if ((type = this.stIPAddress.visualize(ref destBuf, indent, separator)) != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return type;
                }
            }
            else if ((type = this.stIPAddress.visualize(ref destBuf, indent + 1, separator)) != TdrError.ErrorType.TDR_NO_ERROR)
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
