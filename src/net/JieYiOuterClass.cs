/*
 * Defines two records, a member entry and a group base entry, that turn their fields into bytes
 * and back, and print them as text. Each record has pack to write, unpack to read what pack wrote,
 * load to read a fixed-width layout with no size prefixes, and visualize to print its fields. The
 * byte[] overloads check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and pass it to the
 * buffer overload that does the work. Fields go in one fixed order and each step stops at the
 * first error code. In pack and unpack a string travels as a 4-byte size, then its bytes, then a
 * zero terminator.
 */
namespace net
{
    /// <summary>
    /// Holds one member's data: a join time, three zero-terminated strings stored in byte arrays, a
    /// 64-bit id and several small numeric fields. Both version constants are 8, so after clamping
    /// 8 is the only cut version pack, unpack and load work with, and no field depends on the
    /// version.
    /// </summary>
    public class JieYiMemberInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Lowest accepted cut version. A nonzero cutVer below it makes pack, unpack and load
        /// return TDR_ERR_CUTVER_TOO_SMALL before any field is written or read.
        /// </summary>
        public static readonly uint BASEVERSION = 8U;
        /// <summary>
        /// A cutVer of 0 or above this value is replaced by it. Since it equals BASEVERSION, cutVer
        /// 0, 8 and 20 all become 8, while cutVer 5 is refused.
        /// </summary>
        public static readonly uint CURRVERSION = 8U;
        /// <summary>
        /// Capacity of szOpenID including its terminator. Pack allows at most 127 characters and
        /// unpack accepts a size prefix of at most 128.
        /// </summary>
        public static readonly uint LENGTH_szOpenID = 128U;
        /// <summary>
        /// Capacity of szRoleName including its terminator: at most 47 characters in pack and a
        /// prefix of at most 48 in unpack.
        /// </summary>
        public static readonly uint LENGTH_szRoleName = 48U;
        /// <summary>
        /// Capacity of szNickName including its terminator, so pack accepts at most 14 characters.
        /// </summary>
        public static readonly uint LENGTH_szNickName = 15U;
        public int iJoinTime;
        /// <summary>
        /// Zero-terminated byte string. Pack sends only the bytes before the first zero, plus one
        /// terminator.
        /// </summary>
        public byte[] szOpenID;
        public ulong ullRoleID;
        public byte[] szRoleName;
        public byte[] szNickName;
        public byte bGender;
        public byte bJob;
        public int iCharacterType;
        public byte bOfficialPos;
        public int iLastLoginTime;
        public int iLastLogoutTime;

        /// <summary>
        /// Allocates each string array at full capacity. Unpack then only replaces an array if a
        /// caller has assigned a shorter one and the incoming size needs more room.
        /// </summary>
        public JieYiMemberInfo()
        {
            this.szOpenID = new byte[128];
            this.szRoleName = new byte[48];
            this.szNickName = new byte[15];
        }

        /// <summary>
        /// Leaves every field unchanged and always reports TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType tdrErrno = TdrError.ErrorType.TDR_NO_ERROR;
            return tdrErrno;
        }

        /// <summary>
        /// Packs into a TdrWriteBuf limited to size bytes of the caller's array. buffer and
        /// usedSize are assigned only when packing succeeds; after a failure usedSize keeps
        /// whatever value the caller passed in.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Refuses a null or empty array, and a size larger than the array, before any writer
            // is created.
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The writer sees only the first size bytes, so a record longer than size makes one of
            // the writes below report an error.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType tdrErrno = this.pack(ref destBuf, cutVer);
            if (tdrErrno == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // Returns the writer's array and the number of bytes it used, which is the offset
                // just past the last field.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return tdrErrno;
        }

        /// <summary>
        /// Writes iJoinTime, szOpenID, ullRoleID, szRoleName, szNickName, then the six numeric
        /// fields. Each string is a reserved 4-byte slot, the string bytes and a zero byte, and the
        /// slot is filled in afterwards.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType tdrErrno = TdrError.ErrorType.TDR_NO_ERROR;
            // Normalises the requested version: 0 means current, and anything newer than this
            // record is cut back to CURRVERSION.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // iJoinTime comes first as a 4-byte integer; unpack and load also read it first.
            tdrErrno = destBuf.writeInt32(this.iJoinTime);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            // Records the offset of a 4-byte slot that is reserved now and filled in later,
            // because the string's encoded size is only known once it has been written.
            int nUsedSizeOfReference = destBuf.getUsedSize();
            tdrErrno = destBuf.reserve(4);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            int nUsedSizeBeforeCount = destBuf.getUsedSize();
            // cstrlen counts the bytes before the first zero, so array bytes after the terminator
            // are never written.
            int count = TdrTypeUtil.cstrlen(this.szOpenID);
            // A length of 128 would leave no room for the terminator in the 128-byte field, so 127
            // is the longest string allowed.
            if (count >= 0x80)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // writeCString writes only the count characters. The separate zero byte below adds the
            // terminator that unpack checks for.
            tdrErrno = destBuf.writeCString(this.szOpenID, count);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = destBuf.writeUInt8(0);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            // The size counts the string bytes plus the terminator, measured from the end of the
            // reserved slot. Example: szOpenID holding "abc" writes 3 bytes and a zero, so 4 is
            // stored in the slot.
            int nRefSize = destBuf.getUsedSize() - nUsedSizeBeforeCount;
            // Fills the reserved slot at its recorded offset with the size just measured.
            tdrErrno = destBuf.writeUInt32((uint) nRefSize, nUsedSizeOfReference);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            // ullRoleID is written as 8 bytes, matching readUInt64 in unpack and load.
            tdrErrno = destBuf.writeUInt64(this.ullRoleID);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            // szRoleName uses the same reserve, write, fill sequence as szOpenID.
            int nUsedSizeOfReference1 = destBuf.getUsedSize();
            tdrErrno = destBuf.reserve(4);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            int nUsedSizeBeforeCount1 = destBuf.getUsedSize();
            int count1 = TdrTypeUtil.cstrlen(this.szRoleName);
            // 48 is refused so that at most 47 characters plus the terminator fit in the 48-byte
            // field.
            if (count1 >= 0x30)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            tdrErrno = destBuf.writeCString(this.szRoleName, count1);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = destBuf.writeUInt8(0);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            int nRefSize1 = destBuf.getUsedSize() - nUsedSizeBeforeCount1;
            tdrErrno = destBuf.writeUInt32((uint) nRefSize1, nUsedSizeOfReference1);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            // szNickName follows szRoleName's terminator directly, with its own reserved slot.
            int nUsedSizeOfReference2 = destBuf.getUsedSize();
            tdrErrno = destBuf.reserve(4);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            int nUsedSizeBeforeCount2 = destBuf.getUsedSize();
            int count2 = TdrTypeUtil.cstrlen(this.szNickName);
            // A 15-character name is refused; 14 characters plus the terminator fill the 15-byte
            // field.
            if (count2 >= 15)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            tdrErrno = destBuf.writeCString(this.szNickName, count2);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = destBuf.writeUInt8(0);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            // Example: an empty nickname writes only the zero byte, so the slot receives 1, the
            // smallest size unpack accepts.
            int nRefSize2 = destBuf.getUsedSize() - nUsedSizeBeforeCount2;
            tdrErrno = destBuf.writeUInt32((uint) nRefSize2, nUsedSizeOfReference2);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            // The remaining numeric fields follow in a fixed order: two single bytes, a 4-byte
            // integer, one byte, and two 4-byte integers.
            tdrErrno = destBuf.writeUInt8(this.bGender);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = destBuf.writeUInt8(this.bJob);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = destBuf.writeInt32(this.iCharacterType);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = destBuf.writeUInt8(this.bOfficialPos);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = destBuf.writeInt32(this.iLastLoginTime);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = destBuf.writeInt32(this.iLastLogoutTime);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            // Reaching this line means every write succeeded, so tdrErrno holds TDR_NO_ERROR.
            return tdrErrno;
        }

        /// <summary>
        /// Unpacks from a reader over size bytes of the array. Unlike pack, usedSize is set even
        /// when unpacking fails, to the reader's used size at the point it stopped.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType tdrErrno = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return tdrErrno;
        }

        /// <summary>
        /// Reads the layout pack writes, in the same order, checking each string's size prefix
        /// before copying. Fields read before an error keep their new values and later ones keep
        /// their old values, so a failure can leave the object partly updated.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrErrno = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tdrErrno = srcBuf.readInt32(ref this.iJoinTime);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            // Reads the 4-byte size that pack filled in, which counts the string bytes plus the
            // terminator.
            uint unRefSize = 0;
            tdrErrno = srcBuf.readUInt32(ref unRefSize);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            // A size claiming more bytes than remain in the reader is refused before any copy.
            if (unRefSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // Grows szOpenID only when the array is too small for the incoming size and that size
            // is within the 128-byte capacity. A prefix such as 200 is refused with
            // TDR_ERR_STR_LEN_TOO_BIG, and a larger existing array is kept as it is.
            if (unRefSize > this.szOpenID.GetLength(0))
            {
                if (unRefSize <= LENGTH_szOpenID)
                {
                    this.szOpenID = new byte[unRefSize];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            // A size of 0 cannot hold even the terminator, so it is refused.
            if (1 > unRefSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Copies exactly the number of bytes the prefix gives, so the reader ends just past
            // the terminator and is ready for ullRoleID.
            tdrErrno = srcBuf.readCString(ref this.szOpenID, (int) unRefSize);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            // The last byte counted by the prefix must be the terminator.
            if (this.szOpenID[unRefSize - 1] != '\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The first zero must also be that last byte, so a string with a zero inside it is
            // refused. Example: prefix 4 with bytes a,b,c,0 gives cstrlen 3, and 3 + 1 = 4 is
            // accepted; bytes a,0,c,0 give 1 + 1 = 2, which differs from 4.
            int refLen = TdrTypeUtil.cstrlen(this.szOpenID) + 1;
            if (unRefSize != refLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            tdrErrno = srcBuf.readUInt64(ref this.ullRoleID);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            // szRoleName goes through the same prefix, capacity, terminator and embedded-zero
            // checks, against a 48-byte capacity.
            uint unRefSize1 = 0;
            tdrErrno = srcBuf.readUInt32(ref unRefSize1);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            if (unRefSize1 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (unRefSize1 > this.szRoleName.GetLength(0))
            {
                if (unRefSize1 <= LENGTH_szRoleName)
                {
                    this.szRoleName = new byte[unRefSize1];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if (1 > unRefSize1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            tdrErrno = srcBuf.readCString(ref this.szRoleName, (int) unRefSize1);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            if (this.szRoleName[unRefSize1 - 1] != '\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int refLen1 = TdrTypeUtil.cstrlen(this.szRoleName) + 1;
            if (unRefSize1 != refLen1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // szNickName is checked the same way against a 15-byte capacity, which matches pack's
            // 14-character limit.
            uint unRefSize2 = 0;
            tdrErrno = srcBuf.readUInt32(ref unRefSize2);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            if (unRefSize2 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (unRefSize2 > this.szNickName.GetLength(0))
            {
                if (unRefSize2 <= LENGTH_szNickName)
                {
                    this.szNickName = new byte[unRefSize2];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if (1 > unRefSize2)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            tdrErrno = srcBuf.readCString(ref this.szNickName, (int) unRefSize2);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            if (this.szNickName[unRefSize2 - 1] != '\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int refLen2 = TdrTypeUtil.cstrlen(this.szNickName) + 1;
            if (unRefSize2 != refLen2)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The numeric fields after the strings are read in the same order and widths that pack
            // wrote them.
            tdrErrno = srcBuf.readUInt8(ref this.bGender);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = srcBuf.readUInt8(ref this.bJob);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = srcBuf.readInt32(ref this.iCharacterType);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = srcBuf.readUInt8(ref this.bOfficialPos);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = srcBuf.readInt32(ref this.iLastLoginTime);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = srcBuf.readInt32(ref this.iLastLogoutTime);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            return tdrErrno;
        }

        /// <summary>
        /// Uses the same buffer checks and usedSize handling as unpack, but calls load, which
        /// expects fixed-width strings instead of size-prefixed ones.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType tdrErrno = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return tdrErrno;
        }

        /// <summary>
        /// Reads a layout where each string fills its full capacity with no size prefix: iJoinTime,
        /// 128 bytes of szOpenID, ullRoleID, 48 bytes of szRoleName, 15 bytes of szNickName, then
        /// the numeric fields. Bytes produced by pack carry size prefixes this method does not
        /// read, so pack output belongs with unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called on the caller's reader and is not reversed here, so the
            // setting stays on srcBuf after load returns.
            srcBuf.disableEndian();
            TdrError.ErrorType tdrErrno = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tdrErrno = srcBuf.readInt32(ref this.iJoinTime);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            // Reads exactly 128 bytes wherever the terminator falls. Unlike unpack, this method
            // makes no terminator or embedded-zero check.
            int count = 0x80;
            // An array shorter than 128 is replaced with a full-capacity one so the fixed read
            // fits; a longer array is kept.
            if (this.szOpenID.GetLength(0) < count)
            {
                this.szOpenID = new byte[LENGTH_szOpenID];
            }
            tdrErrno = srcBuf.readCString(ref this.szOpenID, count);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = srcBuf.readUInt64(ref this.ullRoleID);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            // Fixed 48-byte slot for szRoleName, handled like szOpenID.
            int count1 = 0x30;
            if (this.szRoleName.GetLength(0) < count1)
            {
                this.szRoleName = new byte[LENGTH_szRoleName];
            }
            tdrErrno = srcBuf.readCString(ref this.szRoleName, count1);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            // Fixed 15-byte slot for szNickName, handled like szOpenID.
            int count2 = 15;
            if (this.szNickName.GetLength(0) < count2)
            {
                this.szNickName = new byte[LENGTH_szNickName];
            }
            tdrErrno = srcBuf.readCString(ref this.szNickName, count2);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = srcBuf.readUInt8(ref this.bGender);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = srcBuf.readUInt8(ref this.bJob);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = srcBuf.readInt32(ref this.iCharacterType);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = srcBuf.readUInt8(ref this.bOfficialPos);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = srcBuf.readInt32(ref this.iLastLoginTime);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = srcBuf.readInt32(ref this.iLastLogoutTime);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            return tdrErrno;
        }

        /// <summary>
        /// Renders into a new TdrVisualBuf and copies its text to buffer even when a field fails.
        /// In that case the string holds only the fields printed before the error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType tdrErrno = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return tdrErrno;
        }

        /// <summary>
        /// Prints one labelled entry per field, in declaration order, using the given indent and
        /// separator. Numbers use decimal format and the three strings are printed from their byte
        /// arrays.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType tdrErrno = TdrError.ErrorType.TDR_NO_ERROR;
            tdrErrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iJoinTime]", "{0:d}", new object[] { this.iJoinTime });
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenID]", this.szOpenID);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", new object[] { this.ullRoleID });
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", this.szRoleName);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = TdrBufUtil.printString(ref destBuf, indent, separator, "[szNickName]", this.szNickName);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", "{0:d}", new object[] { this.bGender });
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bJob]", "{0:d}", new object[] { this.bJob });
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterType]", "{0:d}", new object[] { this.iCharacterType });
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOfficialPos]", "{0:d}", new object[] { this.bOfficialPos });
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastLoginTime]", "{0:d}", new object[] { this.iLastLoginTime });
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastLogoutTime]", "{0:d}", new object[] { this.iLastLogoutTime });
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            return tdrErrno;
        }

        /// <summary>
        /// Checks the array, wraps it in a reader and delegates. Because the reader overload only
        /// returns a fixed code, the result is TDR_ERR_INVALID_BUFFER_PARAMETER or
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is left unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType tdrErrno = this.getSizeInfo(srcBuf, ref sizeInfo);
            return tdrErrno;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or writing sizeInfo,
        /// so it cannot be used to learn a record's size.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Holds the group-wide record: two zero-terminated text fields, a one-byte count, and a 4-byte
    /// integer that appears in the byte form only from version 11. BASEVERSION 8 and CURRVERSION 11
    /// mean cut versions 8 through 11 are accepted.
    /// </summary>
    public class JieYiBaseInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 8U;
        /// <summary>
        /// 0xb is 11, so cutVer 0 or any value above 11 becomes 11.
        /// </summary>
        public static readonly uint CURRVERSION = 0xbU;
        /// <summary>
        /// First version that carries iLastNotifyHelpTime. At cutVer 8, 9 or 10, pack omits it and
        /// unpack and load set it to 0.
        /// </summary>
        public static readonly uint VERSION_iLastNotifyHelpTime = 0xbU;
        /// <summary>
        /// Capacity of szAnnouncement including its terminator: pack allows 99 characters and
        /// unpack a size prefix up to 100.
        /// </summary>
        public static readonly uint LENGTH_szAnnouncement = 100U;
        /// <summary>
        /// Capacity of szContactWay including its terminator: at most 39 characters in pack.
        /// </summary>
        public static readonly uint LENGTH_szContactWay = 40U;
        public byte[] szAnnouncement;
        public byte[] szContactWay;
        public byte bTodayKickMemberCnt;
        public int iLastNotifyHelpTime;

        /// <summary>
        /// Allocates both strings at full capacity, so load keeps these arrays and unpack reuses
        /// them for any accepted size.
        /// </summary>
        public JieYiBaseInfo()
        {
            this.szAnnouncement = new byte[100];
            this.szContactWay = new byte[40];
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType tdrErrno = TdrError.ErrorType.TDR_NO_ERROR;
            return tdrErrno;
        }

        /// <summary>
        /// Same wrapper behaviour as the member record: buffer and usedSize change only when
        /// packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType tdrErrno = this.pack(ref destBuf, cutVer);
            if (tdrErrno == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return tdrErrno;
        }

        /// <summary>
        /// Writes szAnnouncement and szContactWay as size-prefixed, zero-terminated strings, then
        /// bTodayKickMemberCnt as one byte, then iLastNotifyHelpTime only when cutVer is at least
        /// 11.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType tdrErrno = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Unlike the member record, this layout begins directly with a reserved size slot and
            // has no leading integer.
            int nUsedSizeOfReference = destBuf.getUsedSize();
            tdrErrno = destBuf.reserve(4);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            int nUsedSizeBeforeCount = destBuf.getUsedSize();
            int count = TdrTypeUtil.cstrlen(this.szAnnouncement);
            // 99 characters is the longest announcement accepted, because 100 would leave no room
            // for the terminator.
            if (count >= 100)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            tdrErrno = destBuf.writeCString(this.szAnnouncement, count);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = destBuf.writeUInt8(0);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            // Example: an empty announcement writes only the zero byte, so the slot receives 1;
            // unpack accepts 1 as the smallest valid size.
            int nRefSize = destBuf.getUsedSize() - nUsedSizeBeforeCount;
            tdrErrno = destBuf.writeUInt32((uint) nRefSize, nUsedSizeOfReference);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            int nUsedSizeOfReference1 = destBuf.getUsedSize();
            tdrErrno = destBuf.reserve(4);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            int nUsedSizeBeforeCount1 = destBuf.getUsedSize();
            int count1 = TdrTypeUtil.cstrlen(this.szContactWay);
            // szContactWay uses the same scheme with a 40-byte capacity, so 40 characters are
            // refused.
            if (count1 >= 40)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            tdrErrno = destBuf.writeCString(this.szContactWay, count1);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = destBuf.writeUInt8(0);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            int nRefSize1 = destBuf.getUsedSize() - nUsedSizeBeforeCount1;
            tdrErrno = destBuf.writeUInt32((uint) nRefSize1, nUsedSizeOfReference1);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            // Written at every accepted version, unlike the field after it.
            tdrErrno = destBuf.writeUInt8(this.bTodayKickMemberCnt);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            // Example: cutVer 10 stops after the one-byte count, so the record is 4 bytes shorter
            // than at cutVer 11 or 0. The reader must use a cutVer on the same side of 11 to stay
            // aligned.
            if (VERSION_iLastNotifyHelpTime <= cutVer)
            {
                tdrErrno = destBuf.writeInt32(this.iLastNotifyHelpTime);
                if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tdrErrno;
                }
            }
            return tdrErrno;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // usedSize is set whether or not unpacking succeeded.
            TdrError.ErrorType tdrErrno = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return tdrErrno;
        }

        /// <summary>
        /// Reads what pack writes for this record. If cutVer here and in pack fall on different
        /// sides of 11, the 4-byte optional field is either read from the following bytes or left
        /// unread.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrErrno = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            uint unRefSize = 0;
            tdrErrno = srcBuf.readUInt32(ref unRefSize);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            if (unRefSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // Grows szAnnouncement only when the incoming size exceeds the array and is at most
            // 100; a larger prefix is refused.
            if (unRefSize > this.szAnnouncement.GetLength(0))
            {
                if (unRefSize <= LENGTH_szAnnouncement)
                {
                    this.szAnnouncement = new byte[unRefSize];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if (1 > unRefSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // The prefix must be at least 1 to reach this read, which copies the string and its
            // terminator.
            tdrErrno = srcBuf.readCString(ref this.szAnnouncement, (int) unRefSize);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            // The terminator and embedded-zero checks from the member record apply to both strings
            // here.
            if (this.szAnnouncement[unRefSize - 1] != '\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int refLen = TdrTypeUtil.cstrlen(this.szAnnouncement) + 1;
            if (unRefSize != refLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            uint unRefSize1 = 0;
            tdrErrno = srcBuf.readUInt32(ref unRefSize1);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            if (unRefSize1 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // szContactWay is grown only up to its 40-byte capacity.
            if (unRefSize1 > this.szContactWay.GetLength(0))
            {
                if (unRefSize1 <= LENGTH_szContactWay)
                {
                    this.szContactWay = new byte[unRefSize1];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if (1 > unRefSize1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            tdrErrno = srcBuf.readCString(ref this.szContactWay, (int) unRefSize1);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            if (this.szContactWay[unRefSize1 - 1] != '\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int refLen1 = TdrTypeUtil.cstrlen(this.szContactWay) + 1;
            if (unRefSize1 != refLen1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The count is read as one byte at every accepted version.
            tdrErrno = srcBuf.readUInt8(ref this.bTodayKickMemberCnt);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            // At cutVer 8 to 10 no bytes are consumed for this field and it is reset to 0, so a
            // value from an earlier read does not survive.
            if (VERSION_iLastNotifyHelpTime <= cutVer)
            {
                tdrErrno = srcBuf.readInt32(ref this.iLastNotifyHelpTime);
                if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tdrErrno;
                }
            }
            else
            {
                this.iLastNotifyHelpTime = 0;
            }
            return tdrErrno;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // Same buffer checks as unpack; usedSize is set after load whether it succeeds or
            // fails.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType tdrErrno = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return tdrErrno;
        }

        /// <summary>
        /// Fixed-width reading: 100 bytes of szAnnouncement, 40 of szContactWay, the one-byte
        /// count, then the version-gated 4-byte field. There are no size prefixes and no terminator
        /// checks.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is applied to the caller's reader and not reversed, as in the member
            // record's load.
            srcBuf.disableEndian();
            TdrError.ErrorType tdrErrno = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            int count = 100;
            // An array shorter than the 100-byte slot is replaced with a full-capacity one before
            // the fixed read.
            if (this.szAnnouncement.GetLength(0) < count)
            {
                this.szAnnouncement = new byte[LENGTH_szAnnouncement];
            }
            tdrErrno = srcBuf.readCString(ref this.szAnnouncement, count);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            int count1 = 40;
            if (this.szContactWay.GetLength(0) < count1)
            {
                this.szContactWay = new byte[LENGTH_szContactWay];
            }
            tdrErrno = srcBuf.readCString(ref this.szContactWay, count1);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = srcBuf.readUInt8(ref this.bTodayKickMemberCnt);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            // Same version gate as unpack, so load at cutVer below 11 also sets
            // iLastNotifyHelpTime to 0.
            if (VERSION_iLastNotifyHelpTime <= cutVer)
            {
                tdrErrno = srcBuf.readInt32(ref this.iLastNotifyHelpTime);
                if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tdrErrno;
                }
            }
            else
            {
                this.iLastNotifyHelpTime = 0;
            }
            return tdrErrno;
        }

        /// <summary>
        /// Text produced before a failing field is still copied to buffer.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType tdrErrno = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return tdrErrno;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType tdrErrno = TdrError.ErrorType.TDR_NO_ERROR;
            tdrErrno = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAnnouncement]", this.szAnnouncement);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            tdrErrno = TdrBufUtil.printString(ref destBuf, indent, separator, "[szContactWay]", this.szContactWay);
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            // Unlike the other numbers, this count is printed as two-digit hex with a 0x prefix;
            // for example, 12 prints as 0x0c.
            tdrErrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTodayKickMemberCnt]", "0x{0:x2}", new object[] { this.bTodayKickMemberCnt });
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            // Printed regardless of version; it shows 0 when the field was omitted on read.
            tdrErrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastNotifyHelpTime]", "{0:d}", new object[] { this.iLastNotifyHelpTime });
            if (tdrErrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrErrno;
            }
            return tdrErrno;
        }

        /// <summary>
        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or a size larger than the
        /// array, and otherwise whatever the reader overload returns.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType tdrErrno = this.getSizeInfo(srcBuf, ref sizeInfo);
            return tdrErrno;
        }

        /// <summary>
        /// No size field is defined for this record, so this always reports
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
