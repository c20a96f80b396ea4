/*
 * Holds one record of a role ID, a name of up to 47 bytes, a level and five more scalar fields,
 * and converts it between fields and bytes in three ways. pack and unpack use a length-prefixed,
 * zero-terminated name; load reads a fixed 48-byte name; visualize renders the fields as labelled
 * text. Each byte[] overload checks the array, wraps it in a TdrWriteBuf or TdrReadBuf and
 * delegates to the buffer overload. That overload walks the fields in one fixed order and returns
 * the first non-success code. Because no field tags are written, the field order in pack must
 * match unpack exactly.
 */
namespace net
{
    public class ReCommendFriendNode : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Both version bounds are 1, so the clamping in every method that takes cutVer turns any
        /// requested version into 1; for example, cutVer 0 and cutVer 9 both become 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1u;
        public static readonly uint CURRVERSION = 1u;
        /// <summary>
        /// Capacity of szName including its terminator: pack accepts names of at most 47 bytes so
        /// that the name plus its zero fits, and unpack never grows szName past this size.
        /// </summary>
        public static readonly uint LENGTH_szName = (uint)(48);
        public ulong ullRoleID;
        /// <summary>
        /// Name bytes ended by a zero. The constructor sizes the array to 48, and unpack may
        /// replace it with an array exactly as long as the incoming field when the current one is
        /// shorter.
        /// </summary>
        public byte[] szName;
        public short iLevel;
        public byte bGender;
        public byte bCountryID;
        public ulong ullFamilyGID;
        public int iMapstaticID;
        public int iCharacterType;
        public ReCommendFriendNode()
        {
            szName = new byte[48];
        }
        /// <summary>
        /// Does no work and reports success; szName was already allocated by the constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType @var = TdrError.ErrorType.TDR_NO_ERROR;
            return @var;
        }
        /// <summary>
        /// Rejects a null or empty buffer or a size larger than the array, then packs into the
        /// first size bytes. buffer and usedSize are updated only when packing succeeds, so on
        /// failure usedSize keeps the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        /// Writes an 8-byte role ID, a 4-byte name length, the name bytes and a zero, a 2-byte
        /// level, two single bytes, an 8-byte family ID and two 4-byte ints. For a 3-byte name the
        /// length field holds 4, and the record takes 8+4+4+2+1+1+8+4+4 = 36 bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType @var = TdrError.ErrorType.TDR_NO_ERROR;
            int startBegin;
            int reserveBegin;
            int count;
            // A cutVer of 0 or above CURRVERSION means the current version; anything below
            // BASEVERSION is refused before any byte is written.
            if ((cutVer == 0 || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            @var = destBuf.writeUInt64(this.ullRoleID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            // The length is unknown until the name is written, so the position is remembered, four
            // bytes are reserved, and the real length is written back into that slot afterwards.
            startBegin = destBuf.getUsedSize();
            @var = destBuf.reserve(sizeof(uint));
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            reserveBegin = destBuf.getUsedSize();
            count = TdrTypeUtil.cstrlen(this.szName);
            // A count of 48 or more would leave no room for the terminator inside a 48-byte field.
            if (count >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            @var = destBuf.writeCString(this.szName, count);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            // The terminator is written separately because writeCString is given only count bytes.
            // It is counted in the length prefix, and unpack relies on that.
            @var = destBuf.writeUInt8(0);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            // The length covers the name bytes plus the terminator, measured from just after the
            // reserved slot. Passing startBegin makes writeUInt32 patch that earlier slot instead
            // of appending.
            count = (int)(destBuf.getUsedSize() - reserveBegin);
            @var = destBuf.writeUInt32((uint)count, startBegin);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = destBuf.writeInt16(this.iLevel);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = destBuf.writeUInt8(this.bGender);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = destBuf.writeUInt8(this.bCountryID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = destBuf.writeUInt64(this.ullFamilyGID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = destBuf.writeInt32(this.iMapstaticID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = destBuf.writeInt32(this.iCharacterType);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            return @var;
        }
        /// <summary>
        /// Unlike the pack wrapper, this sets usedSize even when unpacking fails, so it then
        /// reports how far reading got before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads the layout pack writes and checks the name field against it. The declared length
        /// must fit in the remaining input, must be 1 to 48, must end in a zero, and must contain
        /// no earlier zero.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType @var = TdrError.ErrorType.TDR_NO_ERROR;
            uint count = 0;
            if ((cutVer == 0 || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            @var = srcBuf.readUInt64(ref this.ullRoleID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = srcBuf.readUInt32(ref count);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            // Checked before any allocation, so a length larger than the remaining input fails as
            // a short read rather than growing szName.
            if ((int)count > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // szName only grows, and only to the exact declared length; a field longer than 48 is
            // refused. With the constructor's 48-byte array, the reallocation happens only if
            // szName was replaced by a shorter array.
            if ((int)count > this.szName.GetLength(0))
            {
                if ((int)count <= LENGTH_szName)
                {
                    this.szName = new byte[(uint)count];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            // A zero length cannot hold the terminator, so it is refused.
            if ((uint)count < 1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            @var = srcBuf.readCString(ref this.szName, ((int)count));
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            // Example: length 4 with bytes a, b, c, 0 passes both checks, since a string length of
            // 3 plus 1 equals 4. Bytes a, 0, c, 0 end in zero but give 1 + 1 = 2, so an embedded
            // zero is reported as a conflict.
            if (this.szName[((int)count - 1)] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int strLen = (TdrTypeUtil.cstrlen(this.szName) + 1);
            if ((uint)count != strLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            @var = srcBuf.readInt16(ref this.iLevel);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = srcBuf.readUInt8(ref this.bGender);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = srcBuf.readUInt8(ref this.bCountryID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = srcBuf.readUInt64(ref this.ullFamilyGID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = srcBuf.readInt32(ref this.iMapstaticID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = srcBuf.readInt32(ref this.iCharacterType);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            return @var;
        }
        /// <summary>
        /// Same array checks and usedSize handling as the unpack wrapper, but decodes the fixed
        /// layout that the load overload reads.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads a fixed-size layout in which the name is always a 48-byte field with no length
        /// prefix, so one record is 8+48+2+1+1+8+4+4 = 76 bytes. Unlike unpack, it does not check
        /// that the name holds a terminator.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Runs before the version check, so it applies to srcBuf even when the call then
            // fails.
            srcBuf.disableEndian();
            TdrError.ErrorType @var = TdrError.ErrorType.TDR_NO_ERROR;
            int szName_Count_0 = 48;
            if ((cutVer == 0 || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            @var = srcBuf.readUInt64(ref this.ullRoleID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            // Ensures the target can hold all 48 bytes of the field; a larger array is kept as is.
            if (this.szName.GetLength(0) < szName_Count_0)
            {
                this.szName = new byte[((int)LENGTH_szName)];
            }
            @var = srcBuf.readCString(ref this.szName, ((int)szName_Count_0));
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = srcBuf.readInt16(ref this.iLevel);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = srcBuf.readUInt8(ref this.bGender);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = srcBuf.readUInt8(ref this.bCountryID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = srcBuf.readUInt64(ref this.ullFamilyGID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = srcBuf.readInt32(ref this.iMapstaticID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = srcBuf.readInt32(ref this.iCharacterType);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            return @var;
        }
        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and hands it back even when a field failed to
        /// print, so buffer may then hold only the fields before the failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf srcBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref srcBuf, indent, separator);
            buffer = srcBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints each field under its bracketed label in declaration order. Numbers use the {0:d}
        /// format, and the name goes through printString with the whole szName array.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType @var = TdrError.ErrorType.TDR_NO_ERROR;
            @var = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", this.szName);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", "{0:d}", bGender);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "{0:d}", bCountryID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", ullFamilyGID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapstaticID]", "{0:d}", iMapstaticID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterType]", "{0:d}", iCharacterType);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            return @var;
        }
        /// <summary>
        /// Checks the array length and size, then defers to the buffer overload; sizeInfo is never
        /// assigned on either path.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0 || size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Reports that this type has no size-info field, without reading srcBuf.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
