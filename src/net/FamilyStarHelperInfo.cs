
/*
 * Serializes one helper entry: an 8-bit gender value, a role-name C string of at most 48 bytes
 * including its terminator, a 32-bit help value and a 64-bit role ID. pack writes the name as a
 * 32-bit length followed by the string bytes and a zero byte, filling in the length only after the
 * string is written. unpack reads that length and checks it against the remaining input, the field
 * capacity and the actual terminator before accepting the name. load instead reads a fixed 48-byte
 * name field with no length prefix. The byte-array overloads wrap the buffer and delegate, and
 * every step returns on the first error.
 */
namespace net
{
    public class FamilyStarHelperInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1; // max vesion of the meta:0x1
        public static readonly uint CURRVERSION = 1; // max continuous version of the meta:0x1
        public byte bGender;
        /// <summary>
        /// Capacity of szRoleName including the terminating zero, so the longest name pack accepts
        /// is 47 bytes.
        /// </summary>
        public static readonly uint LENGTH_szRoleName = 48;
        /// <summary>
        /// Zero-terminated bytes: the name ends at the first zero byte, as measured by cstrlen, not
        /// at the end of the array.
        /// </summary>
        public byte[] szRoleName;
        public int iHelpValue;
        public ulong ullRoleID;

        // constructor
        public FamilyStarHelperInfo()
        {

            // Allocated at full capacity so that load can read its fixed 48 bytes in place.
            szRoleName = new byte[48];
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than it, and passes back the buffer and
        /// usedSize only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes the gender byte, the 4-byte length slot, the name bytes and terminator, then
        /// iHelpValue and ullRoleID.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

            iRet = destBuf.writeUInt8(bGender);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // iOrgSize marks where the 4-byte length slot begins. reserve skips over that slot so
            // the string can be written first and its length written back afterwards.
            int iOrgSize = destBuf.getUsedSize();

            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iHeadLen = destBuf.getUsedSize();

            // Only the bytes before the first zero are written. A name of 48 bytes or more leaves
            // no room for the terminator and is refused.
            int strlen1 = TdrTypeUtil.cstrlen(szRoleName);
            if (strlen1 >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(szRoleName, strlen1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Appends the terminator explicitly, because writeCString is given only strlen1 bytes.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The length counts only the bytes after the slot. For the name Ann, strlen1 is 3, and
            // the 3 bytes plus the terminator give iPackLen 4, which is written back at iOrgSize.
            int iPackLen = destBuf.getUsedSize() - iHeadLen;
            iRet = destBuf.writeUInt32((uint) iPackLen, iOrgSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iHelpValue);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt64(ullRoleID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Sets usedSize from the reader whether or not decoding succeeds.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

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

            iRet = srcBuf.readUInt8(ref bGender);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // tdr_pack_len is the byte count pack stored, terminator included.
            uint tdr_pack_len = 0;
            iRet = srcBuf.readUInt32(ref tdr_pack_len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Refuses a length that runs past the remaining input, before any allocation happens.
            if (tdr_pack_len > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // Replaces szRoleName with an array of exactly tdr_pack_len bytes when it is too
            // small, but never larger than 48. A stored length above 48 is refused.
            if (tdr_pack_len > szRoleName.GetLength(0))
            {
                if (tdr_pack_len <= LENGTH_szRoleName)
                {
                    szRoleName = new byte[tdr_pack_len];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            // A length of 0 cannot hold the terminator and is refused. This also keeps the index
            // tdr_pack_len - 1 below from going negative.
            if (1 > tdr_pack_len)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref szRoleName, (int) tdr_pack_len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The last byte read must be the terminator.
            if (0 != szRoleName[tdr_pack_len - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The first zero byte must also be that last byte. With tdr_pack_len 4, the bytes A n
            // n 0 give cstrlen 3 and real_len 4 and pass, while A 0 n 0 give real_len 2 and are
            // refused.
            int real_len;
            real_len = TdrTypeUtil.cstrlen(szRoleName) + 1;

            if (tdr_pack_len != real_len)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            iRet = srcBuf.readInt32(ref iHelpValue);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64(ref ullRoleID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Same buffer checks as unpack, but decodes the fixed layout with load.
        /// </summary>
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

        /// <summary>
        /// Reads the gender byte, a full 48-byte name field with no length prefix and no terminator
        /// check, then the help value and the role ID.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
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

            iRet = srcBuf.readUInt8(ref bGender);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The fixed width is always 48 bytes. A shorter array is replaced with a 48-byte one
            // so the read fits.
            int strLen1 = 48;
            if (szRoleName.GetLength(0) < strLen1)
            {
                szRoleName = new byte[LENGTH_szRoleName];
            }

            iRet = srcBuf.readCString(ref szRoleName, strLen1);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iHelpValue);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64(ref ullRoleID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Returns the printed text through buffer even when printing fails partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// printString receives the whole name array, and the numeric fields are printed in
        /// decimal.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", "{0:d}", bGender);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", szRoleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHelpValue]", "{0:d}", iHelpValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Validates the range, then defers to the overload below, which always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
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

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    };
}
