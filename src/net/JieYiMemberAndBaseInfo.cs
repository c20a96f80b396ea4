/*
 * Two record types copy their fields to and from byte buffers through the Tdr buffer helpers, and
 * both offer the same set of entry points. pack writes a counted layout: each byte-array string
 * goes out as a 4-byte count, then the text, then one zero byte, and integer fields follow in
 * declaration order. unpack reads that layout back, checking each count against the bytes left,
 * the field's capacity and the position of the first zero. load reads a different fixed-width
 * layout with no counts, and visualize renders the fields as labeled text. Each byte[] overload
 * checks its arguments, wraps the array in a Tdr buffer and hands off to the buffer overload that
 * does the work.
 */
using System;

namespace net
{
    /// <summary>
    /// Holds one member record: an 8-byte ullRoleID, two zero-terminated byte strings and five
    /// small integers. pack, unpack and load all handle the fields in the order declared below, so
    /// reordering the fields or the calls that handle them changes the byte format. Traced through
    /// pack, a record whose szRoleName is "Ann" and whose szNickName is empty takes 8 + (4 + 4) +
    /// (4 + 1) + 1 + 1 + 4 + 1 + 1 = 29 bytes.
    /// </summary>
    public class CSJieYiMemberInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Every codec method first moves cutVer into the range BASEVERSION..CURRVERSION. With both
        /// set to 1, any cutVer, including 0, ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Capacity of szRoleName in bytes, terminating zero included. pack accepts at most 47 text
        /// bytes, unpack accepts a count of at most 48, and load always reads exactly 48.
        /// </summary>
        public static readonly uint LENGTH_szRoleName = 48;
        /// <summary>
        /// Capacity of szNickName, zero included. The same rule gives at most 14 text bytes for
        /// pack, a count of at most 15 for unpack and a fixed 15 bytes for load.
        /// </summary>
        public static readonly uint LENGTH_szNickName = 15;
        public UInt64 ullRoleID;
        /// <summary>
        /// Text kept as raw bytes. Only the bytes before the first zero count as content, as
        /// measured by TdrTypeUtil.cstrlen.
        /// </summary>
        public byte[] szRoleName;
        public byte[] szNickName;
        public byte bGender;
        public byte bJob;
        public int iCharacterType;
        public byte bOfficialPos;
        public byte bOnline;
        /// <summary>
        /// Allocates both strings at full capacity, so unpack and load can normally reuse these
        /// arrays without growing them. All other fields start at zero.
        /// </summary>
        public CSJieYiMemberInfo()
        {
            this.szRoleName = new byte[48];
            this.szNickName = new byte[15];
        }
        /// <summary>
        /// Returns success and leaves every field as it is, so calling it does not reset a reused
        /// instance.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            return result;
        }
        /// <summary>
        /// Rejects a null or empty array, and a size larger than the array, before wrapping the
        /// array in a TdrWriteBuf limited to size bytes. buffer and usedSize are written back from
        /// the write buffer only on success. After any error both keep the values the caller passed
        /// in.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf buf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType result = this.pack(ref buf, cutVer);
            if (result == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = buf.getBeginPtr();
                usedSize = buf.getUsedSize();
            }
            return result;
        }
        /// <summary>
        /// Writes the fields in declaration order and returns the first failing write's error.
        /// Bytes already written stay in destBuf. Each string goes out as a reserved 4-byte slot,
        /// its text and one zero byte. The slot is then overwritten with the text length plus one.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            // 0, or any value above CURRVERSION, becomes CURRVERSION, so 0 acts as "current". For
            // example, cutVer 7 becomes 1.
            if (cutVer == 0u || CSJieYiMemberInfo.CURRVERSION < cutVer)
            {
                cutVer = CSJieYiMemberInfo.CURRVERSION;
            }
            // After clamping, only a value below BASEVERSION fails here.
            if (CSJieYiMemberInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tdrError = destBuf.writeUInt64(this.ullRoleID);
            TdrError.ErrorType result;
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                result = tdrError;
            }
            else
            {
                // Offset where the 4-byte count for szRoleName will sit, kept so the count can be
                // filled in once the body length is known.
                int usedSize = destBuf.getUsedSize();
                // Skips 4 bytes without a final value. The real count is written into this slot
                // after the string body.
                tdrError = destBuf.reserve(4);
                if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    result = tdrError;
                }
                else
                {
                    // Start of the string body. The count written later is measured from this
                    // offset.
                    int usedSize2 = destBuf.getUsedSize();
                    // Length up to the first zero byte. A result of 48 or more is refused because
                    // the terminating zero also needs one of the 48 bytes.
                    int num = TdrTypeUtil.cstrlen(this.szRoleName);
                    if ((long)num >= (long)((ulong)CSJieYiMemberInfo.LENGTH_szRoleName))
                    {
                        result = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                    else
                    {
                        // Writes only the num text bytes, not the rest of the 48-byte array. The
                        // next write adds the single terminating zero.
                        tdrError = destBuf.writeCString(this.szRoleName, num);
                        if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                            result = tdrError;
                        }
                        else
                        {
                            tdrError = destBuf.writeUInt8(0);
                            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                            {
                                result = tdrError;
                            }
                            else
                            {
                                // The count covers the text plus its terminator. For "Ann" the
                                // body is 3 + 1 = 4 bytes, so 4 goes into the reserved slot.
                                int size = destBuf.getUsedSize() - usedSize2;
                                // Writes at the remembered offset usedSize rather than at the
                                // current end, filling the slot reserved before the body.
                                tdrError = destBuf.writeUInt32((uint)size, usedSize);
                                if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                {
                                    result = tdrError;
                                }
                                else
                                {
                                    // Same reserve-then-fill sequence for szNickName, with its own
                                    // slot offset here and its own body start in usedSize4.
                                    int usedSize3 = destBuf.getUsedSize();
                                    tdrError = destBuf.reserve(4);
                                    if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                    {
                                        result = tdrError;
                                    }
                                    else
                                    {
                                        int usedSize4 = destBuf.getUsedSize();
                                        int num2 = TdrTypeUtil.cstrlen(this.szNickName);
                                        // At most 14 text bytes pass, so the zero still fits in
                                        // the 15-byte field.
                                        if ((long)num2 >= (long)((ulong)CSJieYiMemberInfo.LENGTH_szNickName))
                                        {
                                            result = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                                        }
                                        else
                                        {
                                            tdrError = destBuf.writeCString(this.szNickName, num2);
                                            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                            {
                                                result = tdrError;
                                            }
                                            else
                                            {
                                                tdrError = destBuf.writeUInt8(0);
                                                if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                                {
                                                    result = tdrError;
                                                }
                                                else
                                                {
                                                    // An empty nick name gives a count of 1, the
                                                    // terminator alone.
                                                    int size2 = destBuf.getUsedSize() - usedSize4;
                                                    tdrError = destBuf.writeUInt32((uint)size2, usedSize3);
                                                    if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                                    {
                                                        result = tdrError;
                                                    }
                                                    else
                                                    {
                                                        // The fixed-size fields follow the second string
                                                        // with no padding: two single bytes, a 4-byte int,
                                                        // then two more single bytes.
                                                        tdrError = destBuf.writeUInt8(this.bGender);
                                                        if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                                        {
                                                            result = tdrError;
                                                        }
                                                        else
                                                        {
                                                            tdrError = destBuf.writeUInt8(this.bJob);
                                                            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                                            {
                                                                result = tdrError;
                                                            }
                                                            else
                                                            {
                                                                tdrError = destBuf.writeInt32(this.iCharacterType);
                                                                if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                                                {
                                                                    result = tdrError;
                                                                }
                                                                else
                                                                {
                                                                    tdrError = destBuf.writeUInt8(this.bOfficialPos);
                                                                    if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                                                    {
                                                                        result = tdrError;
                                                                    }
                                                                    else
                                                                    {
                                                                        tdrError = destBuf.writeUInt8(this.bOnline);
                                                                        if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                                                        {
                                                                            result = tdrError;
                                                                        }
                                                                        else
                                                                        {
                                                                            // Every write succeeded, so tdrError holds
                                                                            // TDR_NO_ERROR here.
                                                                            result = tdrError;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Same argument checks as pack. usedSize is set from the read buffer whether or not unpack
        /// succeeded, so after a failure it shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf buf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType result = this.unpack(ref buf, cutVer);
            usedSize = buf.getUsedSize();
            return result;
        }
        /// <summary>
        /// Reads the counted layout that pack writes and fills this instance in place, stopping at
        /// the first error. Fields read before the error keep their new values and later fields
        /// keep their old ones.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0u || CSJieYiMemberInfo.CURRVERSION < cutVer)
            {
                cutVer = CSJieYiMemberInfo.CURRVERSION;
            }
            if (CSJieYiMemberInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The first 8 bytes are always ullRoleID. There is no count or tag in front of it.
            tdrError = srcBuf.readUInt64(ref this.ullRoleID);
            TdrError.ErrorType result;
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                result = tdrError;
            }
            else
            {
                uint num = 0u;
                // num is the byte count pack stored for szRoleName, terminator included.
                tdrError = srcBuf.readUInt32(ref num);
                if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    result = tdrError;
                }
                else
                {
                    // A count larger than the unread remainder is refused before anything is
                    // allocated or copied.
                    if (num > (uint)srcBuf.getLeftSize())
                    {
                        result = TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                    }
                    else
                    {
                        // The array is replaced only when it is shorter than num. An array at
                        // least num bytes long is reused as it is.
                        if (num > this.szRoleName.GetLength(0))
                        {
                            // A count up to LENGTH_szRoleName gets a new array of exactly num
                            // bytes. A larger count returns TDR_ERR_STR_LEN_TOO_BIG at once and
                            // leaves szRoleName unchanged.
                            if ((long)(ulong)num <= (long)((ulong)CSJieYiMemberInfo.LENGTH_szRoleName))
                            {
                                this.szRoleName = new byte[(long)(ulong)num];
                            }
                            else
                            {
                                result = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                                return result;
                            }
                        }
                        // A count of 0 cannot even hold the terminator, so it is rejected. Zero
                        // passes the size checks above, which is why this test comes after them.
                        if (1u > num)
                        {
                            result = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                        }
                        else
                        {
                            // Copies num bytes, terminator included, into szRoleName.
                            tdrError = srcBuf.readCString(ref this.szRoleName, (int)num);
                            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                            {
                                result = tdrError;
                            }
                            else
                            {
                                // The last byte of the counted range must be the zero that pack
                                // wrote.
                                if (this.szRoleName[(int)num - 1] != 0)
                                {
                                    result = TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                                }
                                else
                                {
                                    // Length to the first zero, plus one, must equal num. With
                                    // count 5 and bytes 'A', 0, 'B', 'C', 0, the result is 1 + 1 =
                                    // 2, so the record is rejected as a conflict. The check at
                                    // index num - 1 guarantees this scan stops within the counted
                                    // range.
                                    int num2 = TdrTypeUtil.cstrlen(this.szRoleName) + 1;
                                    if ((long)(ulong)num != (long)num2)
                                    {
                                        result = TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                                    }
                                    else
                                    {
                                        uint num3 = 0u;
                                        // Count for szNickName. The same checks follow, capped by
                                        // LENGTH_szNickName.
                                        tdrError = srcBuf.readUInt32(ref num3);
                                        if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                        {
                                            result = tdrError;
                                        }
                                        else
                                        {
                                            // Measured against what remains after the first
                                            // string, so a count that would run past the end of
                                            // the buffer fails here.
                                            if (num3 > (uint)srcBuf.getLeftSize())
                                            {
                                                result = TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                                            }
                                            else
                                            {
                                                if (num3 > this.szNickName.GetLength(0))
                                                {
                                                    // A count of 16 or more is refused because the field
                                                    // holds at most 15 bytes.
                                                    if ((long)(ulong)num3 <= (long)((ulong)CSJieYiMemberInfo.LENGTH_szNickName))
                                                    {
                                                        this.szNickName = new byte[(long)(ulong)num3];
                                                    }
                                                    else
                                                    {
                                                        result = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                                                        return result;
                                                    }
                                                }
                                                // A zero count is refused, as for the first string.
                                                if (1u > num3)
                                                {
                                                    result = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                                                }
                                                else
                                                {
                                                    tdrError = srcBuf.readCString(ref this.szNickName, (int)num3);
                                                    if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                                    {
                                                        result = tdrError;
                                                    }
                                                    else
                                                    {
                                                        // The counted range must end in a zero byte.
                                                        if (this.szNickName[(int)num3 - 1] != 0)
                                                        {
                                                            result = TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                                                        }
                                                        else
                                                        {
                                                            // An earlier zero inside the counted range makes
                                                            // this sum smaller than num3 and fails the check.
                                                            int num4 = TdrTypeUtil.cstrlen(this.szNickName) + 1;
                                                            if ((long)(ulong)num3 != (long)num4)
                                                            {
                                                                result = TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                                                            }
                                                            else
                                                            {
                                                                // The fixed-size fields are read in the same order
                                                                // pack writes them: two bytes, a 4-byte int, then
                                                                // two bytes.
                                                                tdrError = srcBuf.readUInt8(ref this.bGender);
                                                                if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                                                {
                                                                    result = tdrError;
                                                                }
                                                                else
                                                                {
                                                                    tdrError = srcBuf.readUInt8(ref this.bJob);
                                                                    if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                                                    {
                                                                        result = tdrError;
                                                                    }
                                                                    else
                                                                    {
                                                                        tdrError = srcBuf.readInt32(ref this.iCharacterType);
                                                                        if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                                                        {
                                                                            result = tdrError;
                                                                        }
                                                                        else
                                                                        {
                                                                            tdrError = srcBuf.readUInt8(ref this.bOfficialPos);
                                                                            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                                                            {
                                                                                result = tdrError;
                                                                            }
                                                                            else
                                                                            {
                                                                                tdrError = srcBuf.readUInt8(ref this.bOnline);
                                                                                if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                                                                {
                                                                                    result = tdrError;
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Every read succeeded, so tdrError holds
                                                                                    // TDR_NO_ERROR here.
                                                                                    result = tdrError;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Same wrapper as unpack, but it calls load, which expects the fixed-width layout rather
        /// than the counted one. usedSize is set even on failure.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf buf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType result = this.load(ref buf, cutVer);
            usedSize = buf.getUsedSize();
            return result;
        }
        /// <summary>
        /// Reads a fixed-width record of 8 + 48 + 15 + 1 + 1 + 4 + 1 + 1 = 79 bytes. Each string
        /// takes its full capacity whatever its content, and no counts come before them. Unlike
        /// unpack, this method does not check the string bytes for a terminating zero.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Runs before the version check, so it is applied to srcBuf even when the method then
            // returns an error.
            srcBuf.disableEndian();
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0u || CSJieYiMemberInfo.CURRVERSION < cutVer)
            {
                cutVer = CSJieYiMemberInfo.CURRVERSION;
            }
            if (CSJieYiMemberInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Same leading 8-byte field as in the counted layout.
            tdrError = srcBuf.readUInt64(ref this.ullRoleID);
            TdrError.ErrorType result;
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                result = tdrError;
            }
            else
            {
                // 48 equals LENGTH_szRoleName. If a caller has put a shorter array in szRoleName,
                // it is replaced by a full-capacity one so that all 48 bytes fit.
                int num = 48;
                if (this.szRoleName.GetLength(0) < num)
                {
                    this.szRoleName = new byte[(long)(ulong)CSJieYiMemberInfo.LENGTH_szRoleName];
                }
                // Always consumes 48 bytes, however short the text inside them is.
                tdrError = srcBuf.readCString(ref this.szRoleName, num);
                if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    result = tdrError;
                }
                else
                {
                    // 15 equals LENGTH_szNickName, and the same growth rule applies.
                    int num2 = 15;
                    if (this.szNickName.GetLength(0) < num2)
                    {
                        this.szNickName = new byte[(long)(ulong)CSJieYiMemberInfo.LENGTH_szNickName];
                    }
                    // Always consumes 15 bytes.
                    tdrError = srcBuf.readCString(ref this.szNickName, num2);
                    if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        result = tdrError;
                    }
                    else
                    {
                        // The trailing fields match the counted layout in order and size.
                        tdrError = srcBuf.readUInt8(ref this.bGender);
                        if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                            result = tdrError;
                        }
                        else
                        {
                            tdrError = srcBuf.readUInt8(ref this.bJob);
                            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                            {
                                result = tdrError;
                            }
                            else
                            {
                                tdrError = srcBuf.readInt32(ref this.iCharacterType);
                                if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                {
                                    result = tdrError;
                                }
                                else
                                {
                                    tdrError = srcBuf.readUInt8(ref this.bOfficialPos);
                                    if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                    {
                                        result = tdrError;
                                    }
                                    else
                                    {
                                        tdrError = srcBuf.readUInt8(ref this.bOnline);
                                        if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                        {
                                            result = tdrError;
                                        }
                                        else
                                        {
                                            // Every read succeeded, so tdrError holds TDR_NO_ERROR
                                            // here.
                                            result = tdrError;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and returns it in buffer even if a field failed.
        /// In that case buffer holds only the lines written before the failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf buf = new TdrVisualBuf();
            TdrError.ErrorType result = this.visualize(ref buf, indent, separator);
            buffer = buf.getVisualBuf();
            return result;
        }
        /// <summary>
        /// Prints one labeled entry per field in declaration order, returning at the first error.
        /// Integers use the "{0:d}" format and byte strings go through printString.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", new object[]
            {
                this.ullRoleID
            });
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            // Both strings are passed as whole arrays. How bytes after the first zero are shown is
            // up to printString.
            tdrError = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", this.szRoleName);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            tdrError = TdrBufUtil.printString(ref destBuf, indent, separator, "[szNickName]", this.szNickName);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", "{0:d}", new object[]
            {
                this.bGender
            });
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bJob]", "{0:d}", new object[]
            {
                this.bJob
            });
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterType]", "{0:d}", new object[]
            {
                this.iCharacterType
            });
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOfficialPos]", "{0:d}", new object[]
            {
                this.bOfficialPos
            });
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOnline]", "{0:d}", new object[]
            {
                this.bOnline
            });
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            // Reached only when every print succeeded, so this returns TDR_NO_ERROR.
            return tdrError;
        }
        /// <summary>
        /// Checks that the array is non-empty and that size fits in it, then wraps the array and
        /// delegates to the buffer overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            return this.getSizeInfo(srcBuf, ref sizeInfo);
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched, so callers
        /// cannot get a record size from this type.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    /// <summary>
    /// Holds two zero-terminated byte strings and nothing else, with the same entry points as
    /// CSJieYiMemberInfo. Traced through pack, szAnnouncement "hi" with an empty szContactWay takes
    /// (4 + 3) + (4 + 1) = 12 bytes. Through load, the record always takes 100 + 40 = 140 bytes.
    /// </summary>
    public class CSJieYiBaseInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// The clamping rule is the same as in the member record. With both versions at 1, every
        /// cutVer becomes 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Capacity of szAnnouncement, terminator included: at most 99 text bytes from pack, a
        /// count of at most 100 for unpack, and exactly 100 bytes for load.
        /// </summary>
        public static readonly uint LENGTH_szAnnouncement = 100;
        /// <summary>
        /// Capacity of szContactWay: at most 39 text bytes from pack, a count of at most 40 for
        /// unpack, and exactly 40 bytes for load.
        /// </summary>
        public static readonly uint LENGTH_szContactWay = 40;
        public byte[] szAnnouncement;
        public byte[] szContactWay;
        /// <summary>
        /// Full-capacity arrays, so a fresh instance packs as two empty strings, each with a count
        /// of 1.
        /// </summary>
        public CSJieYiBaseInfo()
        {
            this.szAnnouncement = new byte[100];
            this.szContactWay = new byte[40];
        }
        /// <summary>
        /// Success with no field changes.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
        /// <summary>
        /// Buffer checks and write-back match the member record. buffer and usedSize change only
        /// when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf buf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType result = this.pack(ref buf, cutVer);
            if (result == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = buf.getBeginPtr();
                usedSize = buf.getUsedSize();
            }
            return result;
        }
        /// <summary>
        /// Writes both strings with the reserve-then-fill scheme and returns at the first failing
        /// step. There is no leading integer, so the first count slot sits at the starting offset
        /// of destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0u || CSJieYiBaseInfo.CURRVERSION < cutVer)
            {
                cutVer = CSJieYiBaseInfo.CURRVERSION;
            }
            if (CSJieYiBaseInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Offset of the count slot for szAnnouncement.
            int usedSize = destBuf.getUsedSize();
            // Placeholder count, overwritten once the body length is known.
            tdrError = destBuf.reserve(4);
            TdrError.ErrorType result;
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                result = tdrError;
            }
            else
            {
                int usedSize2 = destBuf.getUsedSize();
                // A result of 100 or more is refused, since the zero needs one of the 100 bytes.
                int num = TdrTypeUtil.cstrlen(this.szAnnouncement);
                if ((long)num >= (long)((ulong)CSJieYiBaseInfo.LENGTH_szAnnouncement))
                {
                    result = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                else
                {
                    // Writes the text bytes only. The terminator follows as a separate byte.
                    tdrError = destBuf.writeCString(this.szAnnouncement, num);
                    if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        result = tdrError;
                    }
                    else
                    {
                        tdrError = destBuf.writeUInt8(0);
                        if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                            result = tdrError;
                        }
                        else
                        {
                            // For "hi" this is 2 + 1 = 3.
                            int size = destBuf.getUsedSize() - usedSize2;
                            // Fills the slot reserved at usedSize, not the current end of the
                            // buffer.
                            tdrError = destBuf.writeUInt32((uint)size, usedSize);
                            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                            {
                                result = tdrError;
                            }
                            else
                            {
                                // Count slot for szContactWay, handled the same way as the first
                                // string.
                                int usedSize3 = destBuf.getUsedSize();
                                tdrError = destBuf.reserve(4);
                                if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                {
                                    result = tdrError;
                                }
                                else
                                {
                                    int usedSize4 = destBuf.getUsedSize();
                                    // Up to 39 text bytes pass, so the zero still fits in the
                                    // 40-byte field.
                                    int num2 = TdrTypeUtil.cstrlen(this.szContactWay);
                                    if ((long)num2 >= (long)((ulong)CSJieYiBaseInfo.LENGTH_szContactWay))
                                    {
                                        result = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                                    }
                                    else
                                    {
                                        tdrError = destBuf.writeCString(this.szContactWay, num2);
                                        if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                        {
                                            result = tdrError;
                                        }
                                        else
                                        {
                                            tdrError = destBuf.writeUInt8(0);
                                            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                            {
                                                result = tdrError;
                                            }
                                            else
                                            {
                                                // Body length including the zero, for example 1 for
                                                // an empty string.
                                                int size2 = destBuf.getUsedSize() - usedSize4;
                                                tdrError = destBuf.writeUInt32((uint)size2, usedSize3);
                                                if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                                {
                                                    result = tdrError;
                                                }
                                                else
                                                {
                                                    // Both strings written, so this is TDR_NO_ERROR.
                                                    result = tdrError;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// usedSize reports the read position even when unpacking fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf buf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType result = this.unpack(ref buf, cutVer);
            usedSize = buf.getUsedSize();
            return result;
        }
        /// <summary>
        /// Reads the two counted strings in order and fills the arrays in place. If the second
        /// string fails, szAnnouncement already holds its new value.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0u || CSJieYiBaseInfo.CURRVERSION < cutVer)
            {
                cutVer = CSJieYiBaseInfo.CURRVERSION;
            }
            if (CSJieYiBaseInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            uint num = 0u;
            // First 4 bytes: the szAnnouncement count, terminator included.
            tdrError = srcBuf.readUInt32(ref num);
            TdrError.ErrorType result;
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                result = tdrError;
            }
            else
            {
                // A count beyond the unread bytes is refused before any copy.
                if (num > (uint)srcBuf.getLeftSize())
                {
                    result = TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                else
                {
                    // The existing array is reused whenever it is long enough for the count.
                    if (num > this.szAnnouncement.GetLength(0))
                    {
                        // A count up to 100 gets an array of exactly that size. Above 100 the
                        // method returns TDR_ERR_STR_LEN_TOO_BIG at once.
                        if ((long)(ulong)num <= (long)((ulong)CSJieYiBaseInfo.LENGTH_szAnnouncement))
                        {
                            this.szAnnouncement = new byte[(long)(ulong)num];
                        }
                        else
                        {
                            result = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                            return result;
                        }
                    }
                    // A zero count is refused because it leaves no room for the terminator.
                    if (1u > num)
                    {
                        result = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                    }
                    else
                    {
                        // Copies the counted bytes, terminator included.
                        tdrError = srcBuf.readCString(ref this.szAnnouncement, (int)num);
                        if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                            result = tdrError;
                        }
                        else
                        {
                            // The counted range must end in the zero pack wrote.
                            if (this.szAnnouncement[(int)num - 1] != 0)
                            {
                                result = TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                            }
                            else
                            {
                                // A zero earlier in the range makes this sum smaller than num. For
                                // example, count 4 with bytes 'a', 0, 'b', 0 gives 2, a conflict.
                                int num2 = TdrTypeUtil.cstrlen(this.szAnnouncement) + 1;
                                if ((long)(ulong)num != (long)num2)
                                {
                                    result = TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                                }
                                else
                                {
                                    uint num3 = 0u;
                                    // Count for szContactWay, checked the same way with a cap of
                                    // 40.
                                    tdrError = srcBuf.readUInt32(ref num3);
                                    if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                    {
                                        result = tdrError;
                                    }
                                    else
                                    {
                                        // Measured against the bytes left after the first string.
                                        if (num3 > (uint)srcBuf.getLeftSize())
                                        {
                                            result = TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                                        }
                                        else
                                        {
                                            if (num3 > this.szContactWay.GetLength(0))
                                            {
                                                // A count of 41 or more is refused.
                                                if ((long)(ulong)num3 <= (long)((ulong)CSJieYiBaseInfo.LENGTH_szContactWay))
                                                {
                                                    this.szContactWay = new byte[(long)(ulong)num3];
                                                }
                                                else
                                                {
                                                    result = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                                                    return result;
                                                }
                                            }
                                            // A zero count is refused.
                                            if (1u > num3)
                                            {
                                                result = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                                            }
                                            else
                                            {
                                                tdrError = srcBuf.readCString(ref this.szContactWay, (int)num3);
                                                if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                                                {
                                                    result = tdrError;
                                                }
                                                else
                                                {
                                                    // The last counted byte must be zero.
                                                    if (this.szContactWay[(int)num3 - 1] != 0)
                                                    {
                                                        result = TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                                                    }
                                                    else
                                                    {
                                                        // The first zero must be exactly at the end of the
                                                        // counted range.
                                                        int num4 = TdrTypeUtil.cstrlen(this.szContactWay) + 1;
                                                        if ((long)(ulong)num3 != (long)num4)
                                                        {
                                                            result = TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                                                        }
                                                        else
                                                        {
                                                            // Both strings passed every check, so this is
                                                            // TDR_NO_ERROR.
                                                            result = tdrError;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Wrapper for the fixed-width layout. usedSize is set even on failure.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf buf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType result = this.load(ref buf, cutVer);
            usedSize = buf.getUsedSize();
            return result;
        }
        /// <summary>
        /// Reads exactly 100 + 40 = 140 bytes with no counts and no terminator checks.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Applied before the version check, as in the member record.
            srcBuf.disableEndian();
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0u || CSJieYiBaseInfo.CURRVERSION < cutVer)
            {
                cutVer = CSJieYiBaseInfo.CURRVERSION;
            }
            if (CSJieYiBaseInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // 100 equals LENGTH_szAnnouncement. A shorter array is replaced by a full-capacity one
            // before reading.
            int num = 100;
            if (this.szAnnouncement.GetLength(0) < num)
            {
                this.szAnnouncement = new byte[(long)(ulong)CSJieYiBaseInfo.LENGTH_szAnnouncement];
            }
            // Always consumes 100 bytes.
            tdrError = srcBuf.readCString(ref this.szAnnouncement, num);
            TdrError.ErrorType result;
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                result = tdrError;
            }
            else
            {
                // 40 equals LENGTH_szContactWay, and the same growth rule applies.
                int num2 = 40;
                if (this.szContactWay.GetLength(0) < num2)
                {
                    this.szContactWay = new byte[(long)(ulong)CSJieYiBaseInfo.LENGTH_szContactWay];
                }
                // Always consumes 40 bytes.
                tdrError = srcBuf.readCString(ref this.szContactWay, num2);
                if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    result = tdrError;
                }
                else
                {
                    // Both reads succeeded, so this is TDR_NO_ERROR.
                    result = tdrError;
                }
            }
            return result;
        }
        /// <summary>
        /// buffer receives whatever text was built, even after an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf buf = new TdrVisualBuf();
            TdrError.ErrorType result = this.visualize(ref buf, indent, separator);
            buffer = buf.getVisualBuf();
            return result;
        }
        /// <summary>
        /// Prints the two strings in order, returning at the first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            tdrError = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAnnouncement]", this.szAnnouncement);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            tdrError = TdrBufUtil.printString(ref destBuf, indent, separator, "[szContactWay]", this.szContactWay);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }
        /// <summary>
        /// Non-empty and size checks, then delegation to the buffer overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            return this.getSizeInfo(srcBuf, ref sizeInfo);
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
