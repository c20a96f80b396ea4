/*
 * Serializes one ranking row: a country byte, two text fields held in 48-byte zero-terminated
 * buffers, and a 64-bit id that exists only in the version 12 layout. Load asks the reader for
 * each string at its full 48-byte width. Pack writes each string as a 4-byte length slot, the text
 * and a zero byte, then fills the slot in afterwards. Unpack reads that length, checks it against
 * the remaining data and the text, and grows a buffer only when it must. When the version cut
 * leaves the id out, both readers set it to 0.
 */
namespace net
{
    /// <summary>
    /// Leaf of the record tree: its methods call only the buffer and utility classes, not other
    /// records.
    /// </summary>
    public class FamilyCupOneRankDetial : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public byte bCountryID;
        /// <summary>
        /// Zero-terminated text. Pack refuses 48 or more bytes before the terminator, so at most 47
        /// text bytes fit.
        /// </summary>
        public byte[] szName;
        /// <summary>
        /// Follows the same length rules as szName.
        /// </summary>
        public byte[] szMasterRoleName;
        /// <summary>
        /// Carried only when cutVer is 12 or higher; otherwise the readers set it to 0.
        /// </summary>
        public ulong ullFamilyGID;

        /// <summary>
        /// Both buffers start at full capacity so load can read straight into them.
        /// </summary>
        public FamilyCupOneRankDetial()
        {
            this.szName = new byte[0x30];
            this.szMasterRoleName = new byte[0x30];
        }

        public static readonly uint BASEVERSION = 4;
        public static readonly uint CURRVERSION = 12;
        /// <summary>
        /// Capacity of each name buffer, counting the terminator.
        /// </summary>
        public static readonly uint LENGTH_szMasterRoleName = 0x30;
        public static readonly uint LENGTH_szName = 0x30;
        /// <summary>
        /// First version whose layout includes ullFamilyGID.
        /// </summary>
        public static readonly uint VERSION_ullFamilyGID = 12;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType no_error = TdrError.ErrorType.TDR_NO_ERROR;
            return no_error;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType sizeInfo2 = this.getSizeInfo(srcBuf, ref sizeInfo);
            return sizeInfo2;
        }

        /// <summary>
        /// No size prefix is defined for this record, so this always reports
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType error = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return error;
        }

        /// <summary>
        /// Fixed layout: the country byte, then 48 bytes requested for each string, then the id
        /// only when cutVer is 12 or more. With cutVer 8 that is 1 + 48 + 48 requested bytes and
        /// the id is cleared.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (12 < cutVer))
            {
                cutVer = 12;
            }
            if (4 > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            no_error = srcBuf.readUInt8(ref this.bCountryID);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            // Replaces a buffer shorter than 48 so readCString has room for the full width.
            int length = 0x30;
            if (this.szName.GetLength(0) < length)
            {
                this.szName = new byte[0x30];
            }
            no_error = srcBuf.readCString(ref this.szName, length);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            int num2 = 0x30;
            if (this.szMasterRoleName.GetLength(0) < num2)
            {
                this.szMasterRoleName = new byte[0x30];
            }
            no_error = srcBuf.readCString(ref this.szMasterRoleName, num2);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            // Version gate. For older layouts the id is cleared rather than left over from a
            // previous read.
            if (12 <= cutVer)
            {
                no_error = srcBuf.readUInt64(ref this.ullFamilyGID);
                if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return no_error;
                }
                return no_error;
            }
            this.ullFamilyGID = 0L;
            return no_error;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType error = this.pack(ref destBuf, cutVer);
            if (error == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return error;
        }

        /// <summary>
        /// Writes the country byte, then for each string a 4-byte length, the text and a zero byte,
        /// then the id when cutVer is 12 or more. For szName "abc" the slot holds 4, followed by
        /// 'a', 'b', 'c', 0.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (12 < cutVer))
            {
                cutVer = 12;
            }
            if (4 > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            no_error = destBuf.writeUInt8(this.bCountryID);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            // Remembers where the length slot begins, reserves 4 bytes for it, then records where
            // the text begins so the length can be measured afterwards.
            int usedSize = destBuf.getUsedSize();
            no_error = destBuf.reserve(4);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            int num2 = destBuf.getUsedSize();
            int num3 = TdrTypeUtil.cstrlen(this.szName);
            // A text length of 48 would leave no room for the terminator in a 48-byte buffer.
            if (num3 >= 0x30)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            no_error = destBuf.writeCString(this.szName, num3);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            // writeCString is given only the text length, so the terminator is written separately.
            no_error = destBuf.writeUInt8(0);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            // The length covers the text plus its terminator (3 + 1 = 4 for "abc") and is written
            // into the slot reserved at usedSize.
            int num4 = destBuf.getUsedSize() - num2;
            no_error = destBuf.writeUInt32((uint) num4, usedSize);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            // The same reserve, measure and back-fill sequence, applied to the second string.
            int num5 = destBuf.getUsedSize();
            no_error = destBuf.reserve(4);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            int num6 = destBuf.getUsedSize();
            int num7 = TdrTypeUtil.cstrlen(this.szMasterRoleName);
            if (num7 >= 0x30)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            no_error = destBuf.writeCString(this.szMasterRoleName, num7);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            no_error = destBuf.writeUInt8(0);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            int num8 = destBuf.getUsedSize() - num6;
            no_error = destBuf.writeUInt32((uint) num8, num5);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            // Leaving the id out for versions below 12 keeps the bytes matching what unpack reads
            // at that version.
            if (12 <= cutVer)
            {
                no_error = destBuf.writeUInt64(this.ullFamilyGID);
                if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return no_error;
                }
            }
            return no_error;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType error = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return error;
        }

        /// <summary>
        /// Reads the country byte, then each string's length prefix and body with checks, then the
        /// id if the version includes it.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (12 < cutVer))
            {
                cutVer = 12;
            }
            if (4 > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            no_error = srcBuf.readUInt8(ref this.bCountryID);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            uint num = 0;
            no_error = srcBuf.readUInt32(ref num);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            // The stated length must fit in the bytes still unread.
            if (((int) num) > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // A buffer shorter than the stated length is replaced by one exactly that long, up to
            // 48. A larger length, such as 49, fails with STR_LEN_TOO_BIG.
            if (((int) num) > this.szName.GetLength(0))
            {
                if (((int) num) <= 0x30L)
                {
                    this.szName = new byte[num];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            // A length of 0 cannot hold even the terminator.
            if (num < 1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            no_error = srcBuf.readCString(ref this.szName, (int) num);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            // The last byte read must be zero. After that, cstrlen + 1 must equal the length.
            // "abc" plus a zero with length 4 passes; "ab" plus two zeros with length 4 fails,
            // because 2 + 1 = 3.
            if (this.szName[((int) (num - 1))] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int num2 = TdrTypeUtil.cstrlen(this.szName) + 1;
            if (num != num2)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Same prefix, bounds and terminator checks, applied to szMasterRoleName.
            uint num3 = 0;
            no_error = srcBuf.readUInt32(ref num3);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            if (((int) num3) > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (((int) num3) > this.szMasterRoleName.GetLength(0))
            {
                if (((int) num3) <= 0x30L)
                {
                    this.szMasterRoleName = new byte[num3];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if (num3 < 1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            no_error = srcBuf.readCString(ref this.szMasterRoleName, (int) num3);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            if (this.szMasterRoleName[((int) (num3 - 1))] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int num4 = TdrTypeUtil.cstrlen(this.szMasterRoleName) + 1;
            if (num3 != num4)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Reads the id only for cutVer 12 and up; older layouts clear it to 0.
            if (12 <= cutVer)
            {
                no_error = srcBuf.readUInt64(ref this.ullFamilyGID);
                if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return no_error;
                }
                return no_error;
            }
            this.ullFamilyGID = 0L;
            return no_error;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType error = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return error;
        }

        /// <summary>
        /// Prints the country byte as two hex digits, both strings via printString and the id in
        /// decimal, stopping at the first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType no_error = TdrError.ErrorType.TDR_NO_ERROR;
            no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", new object[] { this.bCountryID });
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            no_error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", this.szName);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            no_error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMasterRoleName]", this.szMasterRoleName);
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", new object[] { this.ullFamilyGID });
            if (no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return no_error;
            }
            return no_error;
        }
    }
}
