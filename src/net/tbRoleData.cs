/*
 * Converts one role record between its fields and two binary layouts, and can also render it as
 * text. pack writes a layout in which each of the three byte strings has a 4-byte length before it
 * and a zero byte after it; unpack reads that layout back and checks each length against the
 * string it frames. load reads a second layout in which the same strings take fixed widths of 128,
 * 32 and 48 bytes. Each path first settles a working version, cutVer, which decides whether the
 * later-added fields are present. It then walks the fields in one fixed order and ends by passing
 * the same buffer and version to the four nested records.
 */
namespace net
{
    using System;

    /// <summary>
    /// The member order here matches the order of reads and writes in pack, unpack, load and
    /// visualize. Moving or adding a field therefore means editing all four in step, or the reader
    /// and writer stop agreeing on where each value sits. A field added later also needs its own
    /// version constant, checked against cutVer in every method.
    /// </summary>
    public class tbRoleData : IPackable, IUnpackable, tsf4g_csharp_interface 
    {
        public ulong ullRoleID;
        public ulong ullAccountUID;
        /// <summary>
        /// szOpenID, szAppID and szRolename hold zero-terminated byte strings. Their capacities,
        /// terminator included, are LENGTH_szOpenID, LENGTH_szAppID and LENGTH_szRolename. pack
        /// accepts at most capacity minus one content bytes, so the terminator always fits.
        /// </summary>
        public byte[] szOpenID;
        public byte bPlatID;
        public uint dwWorldID;
        public uint dwCurrWorldID;
        public byte[] szAppID;
        public byte[] szRolename;
        public byte bGender;
        public uint dwCreateTm;
        public int iLevel;
        public int iFlag;
        public byte bCountryID;
        public byte bCurrCountryID;
        public ulong ullFamilyGID;
        public Int64 llGold;
        public Int64 llBindGold;
        public Int64 llSilver;
        public Int64 llBindSilver;
        public Int64 llSumArmMerit;
        public Int64 llUsedArmMerit;
        public Int64 llKuafuArmMerit;
        public Int64 llSgzBadge;
        public Int64 llExp;
        public byte bJobType;
        public int iDeadEnvir;
        public int iDeadTime;
        public int iSalary;
        public int iCharacterType;
        public Int64 llQBTicket;
        /// <summary>
        /// The four nested records come after every scalar in each layout, in this order.
        /// stNormalData is present only when cutVer is at least VERSION_stNormalData.
        /// </summary>
        public RoleItems stItemInfo;
        public GeneralData stGeneralData;
        public MapData stMapData;
        public NormalData stNormalData;
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the working version. A cutVer of 0, or any value above
        /// 30, is treated as 30, and a value below BASEVERSION is rejected.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 30;
        /// <summary>
        /// Each VERSION_ constant is the first version that carries its field. With cutVer 3,
        /// neither dwCurrWorldID nor llKuafuArmMerit is written, and both readers set them to 0.
        /// </summary>
        public static readonly uint VERSION_dwCurrWorldID = 4;
        public static readonly uint VERSION_llKuafuArmMerit = 4;
        /// <summary>
        /// llSgzBadge sits between llKuafuArmMerit and llExp in the stream, even though its
        /// version, 28, is later than stNormalData's 22. Position follows field order, not version.
        /// With cutVer 25, for example, stNormalData is present but llSgzBadge is not.
        /// </summary>
        public static readonly uint VERSION_llSgzBadge = 28;
        public static readonly uint VERSION_stNormalData = 22;
        /// <summary>
        /// The LENGTH_ constants are string capacities. unpack uses them as the upper bound on a
        /// length prefix, and load allocates them as the fixed read width whenever the current
        /// array is shorter.
        /// </summary>
        public static readonly uint LENGTH_szOpenID = 128;
        public static readonly uint LENGTH_szAppID = 32;
        public static readonly uint LENGTH_szRolename = 48;

        /// <summary>
        /// Allocates the string arrays at full capacity and creates the nested records. pack,
        /// unpack, load and visualize all use these arrays and records without null checks. A fresh
        /// array is all zeros, so each string starts empty.
        /// </summary>
        public tbRoleData() 
        {
            this.szOpenID = new byte[128];

            this.szAppID = new byte[32];

            this.szRolename = new byte[48];

            this.stItemInfo = new RoleItems();
            this.stGeneralData = new GeneralData();
            this.stMapData = new MapData();
            this.stNormalData = new NormalData();
        }

        /// <summary>
        /// Reports success without touching any field. For the nested record, unpack and load call
        /// stNormalData.construct() when stNormalData is absent for the working version.
        /// </summary>
        public TdrError.ErrorType construct() 
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            return _error;
        }

        /// <summary>
        /// Checks the raw array, wraps its first size bytes in a writer and delegates to the writer
        /// overload. The size checks reject a null array, an empty array, or a size larger than the
        /// array; a smaller size is allowed and limits the writable region.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if ((((buffer == null) 
                        || (buffer.GetLength(0) == 0)) 
                        || (size > buffer.GetLength(0)))) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            // The error from the writer overload is returned unchanged. buffer and usedSize are
            // updated only on success, so after a failure usedSize keeps the caller's value even
            // though some bytes may already have been written.
            TdrError.ErrorType _error = this.pack(ref destBuf, cutVer);
            if ((_error == TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                // buffer is reassigned to the array the writer holds, and usedSize to the count of
                // bytes it wrote.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return _error;
        }

        /// <summary>
        /// Writes every field in declaration order. It stops at the first failing write and returns
        /// that error, leaving whatever was already written in the buffer. Fields gated by a
        /// version constant are written only when cutVer has reached that version.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            int netSizePos;
            int srcPos;
            int packSize;
            int strLen;
            // The working version is normalized first. For example, cutVer 0 becomes 30, cutVer 31
            // becomes 30, and cutVer 12 stays 12.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) 
            {
                cutVer = CURRVERSION;
            }
            // Rejects a working version below BASEVERSION before anything is written.
            if ((BASEVERSION > cutVer)) 
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _error = destBuf.writeUInt64(this.ullRoleID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = destBuf.writeUInt64(this.ullAccountUID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // Each string uses the same scheme. The code reserves 4 bytes for the length and
            // records where they sit, writes the string, then goes back and fills in the length.
            // For an OpenID of "abc", cstrlen gives 3, three bytes and a zero are written,
            // packSize becomes 4, and 4 is stored at netSizePos.
            netSizePos = destBuf.getUsedSize();
            _error = destBuf.reserve(4);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            srcPos = destBuf.getUsedSize();
            strLen = TdrTypeUtil.cstrlen(this.szOpenID);
            // A content length of 128 or more would leave no room for the terminator within the
            // 128-byte capacity, so it is rejected before any content is written. The 4 reserved
            // bytes stay in the buffer.
            if ((strLen >= 128)) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            _error = destBuf.writeCString(this.szOpenID, strLen);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // The terminator is written separately, because writeCString is given only the content
            // length. The stored length therefore always counts the zero byte, which unpack
            // requires.
            _error = destBuf.writeUInt8(((byte)(0)));
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // packSize is measured from just after the reserved slot, so it covers the content and
            // terminator but not the 4-byte prefix itself.
            packSize = (destBuf.getUsedSize() - srcPos);
            // Back-fills the reserved slot at netSizePos with packSize, which stores the length
            // ahead of bytes that are already written.
            _error = destBuf.writeUInt32(((uint)(packSize)), netSizePos);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = destBuf.writeUInt8(this.bPlatID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = destBuf.writeUInt32(this.dwWorldID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // dwCurrWorldID is on the wire only from version 4 on. For older versions the next
            // field follows dwWorldID directly.
            if ((VERSION_dwCurrWorldID <= cutVer)) 
            {
                _error = destBuf.writeUInt32(this.dwCurrWorldID);
                if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
                {
                    return _error;
                }
            }
            // szAppID uses the same prefix-and-back-fill scheme. Its limit is 31 content bytes,
            // since the 32-byte capacity must keep one byte for the terminator.
            netSizePos = destBuf.getUsedSize();
            _error = destBuf.reserve(4);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            srcPos = destBuf.getUsedSize();
            strLen = TdrTypeUtil.cstrlen(this.szAppID);
            if ((strLen >= 32)) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            _error = destBuf.writeCString(this.szAppID, strLen);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = destBuf.writeUInt8(((byte)(0)));
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            packSize = (destBuf.getUsedSize() - srcPos);
            _error = destBuf.writeUInt32(((uint)(packSize)), netSizePos);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // szRolename uses the same scheme. Its limit is 47 content bytes: a 47-byte name packs
            // as 48 bytes, and a 48-byte name is rejected.
            netSizePos = destBuf.getUsedSize();
            _error = destBuf.reserve(4);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            srcPos = destBuf.getUsedSize();
            strLen = TdrTypeUtil.cstrlen(this.szRolename);
            if ((strLen >= 48)) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            _error = destBuf.writeCString(this.szRolename, strLen);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = destBuf.writeUInt8(((byte)(0)));
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            packSize = (destBuf.getUsedSize() - srcPos);
            _error = destBuf.writeUInt32(((uint)(packSize)), netSizePos);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // From here the scalars use fixed widths: byte fields take 1 byte, uint and int take
            // 4, ulong and Int64 take 8. unpack and load read them back in exactly this sequence.
            _error = destBuf.writeUInt8(this.bGender);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = destBuf.writeUInt32(this.dwCreateTm);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iLevel);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iFlag);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = destBuf.writeUInt8(this.bCountryID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = destBuf.writeUInt8(this.bCurrCountryID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = destBuf.writeUInt64(this.ullFamilyGID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = destBuf.writeInt64(this.llGold);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = destBuf.writeInt64(this.llBindGold);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = destBuf.writeInt64(this.llSilver);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = destBuf.writeInt64(this.llBindSilver);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = destBuf.writeInt64(this.llSumArmMerit);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = destBuf.writeInt64(this.llUsedArmMerit);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // llKuafuArmMerit is written only from version 4 on. Without it, llSgzBadge or llExp
            // follows llUsedArmMerit directly.
            if ((VERSION_llKuafuArmMerit <= cutVer)) 
            {
                _error = destBuf.writeInt64(this.llKuafuArmMerit);
                if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
                {
                    return _error;
                }
            }
            // llSgzBadge is written only from version 28 on, so cutVer 4 through 27 goes straight
            // from llKuafuArmMerit to llExp.
            if ((VERSION_llSgzBadge <= cutVer)) 
            {
                _error = destBuf.writeInt64(this.llSgzBadge);
                if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
                {
                    return _error;
                }
            }
            _error = destBuf.writeInt64(this.llExp);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = destBuf.writeUInt8(this.bJobType);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iDeadEnvir);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iDeadTime);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iSalary);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iCharacterType);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = destBuf.writeInt64(this.llQBTicket);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // Each nested record receives the same writer and the already normalized cutVer. Its
            // bytes follow directly after this record's scalars, and its own version gates use
            // that same value.
            _error = this.stItemInfo.pack(ref destBuf, cutVer);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = this.stGeneralData.pack(ref destBuf, cutVer);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = this.stMapData.pack(ref destBuf, cutVer);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // stNormalData is packed only from version 22 on. Below that the stream ends after
            // stMapData.
            if ((VERSION_stNormalData <= cutVer)) 
            {
                _error = this.stNormalData.pack(ref destBuf, cutVer);
                if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
                {
                    return _error;
                }
            }
            // Reaching this point means every write succeeded, so the value returned is
            // TDR_NO_ERROR.
            return _error;
        }

        /// <summary>
        /// Applies the same buffer checks as pack and delegates to the reader overload. Unlike the
        /// pack wrapper, it sets usedSize even when unpacking fails, so the caller can see how far
        /// reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if ((((buffer == null) 
                        || (buffer.GetLength(0) == 0)) 
                        || (size > buffer.GetLength(0)))) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _error;
        }

        /// <summary>
        /// Reads fields in the order pack writes them and stops at the first error. Fields read
        /// before the failure keep their new values, so a failed call can leave the object partly
        /// overwritten. Fields missing for the working version are reset rather than left as they
        /// were.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            // The length locals start at 0, so a failed length read cannot leave them undefined.
            uint m_szOpenIDSizeInfo = 0;
            uint m_szAppIDSizeInfo = 0;
            uint m_szRolenameSizeInfo = 0;
            int strLen;
            // cutVer is normalized in the same way as in pack. Both sides must use the same
            // version, or the optional fields will be read at the wrong offsets.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) 
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) 
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _error = srcBuf.readUInt64(ref this.ullRoleID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readUInt64(ref this.ullAccountUID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // Reads the 4-byte length that pack stored ahead of szOpenID. That length counts the
            // terminator.
            _error = srcBuf.readUInt32(ref m_szOpenIDSizeInfo);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // A length larger than the bytes left in the reader fails here, before any allocation.
            // For example, a length of 40 with 30 bytes left returns TDR_ERR_SHORT_BUF_FOR_READ.
            if ((m_szOpenIDSizeInfo > srcBuf.getLeftSize())) 
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The array is replaced only when the length exceeds its current size, and then only
            // up to the 128-byte capacity. With the constructor's 128-byte array, any length up to
            // 128 reuses the existing array, and 129 or more returns TDR_ERR_STR_LEN_TOO_BIG.
            if ((m_szOpenIDSizeInfo > this.szOpenID.GetLength(0))) 
            {
                if ((m_szOpenIDSizeInfo <= LENGTH_szOpenID)) 
                {
                    this.szOpenID = new byte[m_szOpenIDSizeInfo];
                }
                else 
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            // A length of 0 cannot hold even the terminator, so it is rejected before the read.
            if ((1 > m_szOpenIDSizeInfo)) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Reads exactly the prefixed number of bytes into the start of szOpenID.
            _error = srcBuf.readCString(ref this.szOpenID, ((int)(m_szOpenIDSizeInfo)));
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // The last byte read must be the terminator. A 4-byte string "abcd" with no zero fails
            // here.
            if ((this.szOpenID[(m_szOpenIDSizeInfo - 1)] != 0)) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The first zero must also be the last byte read. For example, the 4 bytes "ab", 0, 0
            // pass the previous check, but cstrlen gives 2, and 2 + 1 = 3 does not match 4, so the
            // read is rejected.
            strLen = (TdrTypeUtil.cstrlen(this.szOpenID) + 1);
            if ((m_szOpenIDSizeInfo != strLen)) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            _error = srcBuf.readUInt8(ref this.bPlatID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readUInt32(ref this.dwWorldID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // When the stream predates version 4, dwCurrWorldID is set to 0 so it does not keep a
            // value from an earlier unpack.
            if ((VERSION_dwCurrWorldID <= cutVer)) 
            {
                _error = srcBuf.readUInt32(ref this.dwCurrWorldID);
                if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
                {
                    return _error;
                }
            }
            else 
            {
                this.dwCurrWorldID = ((uint)(0));
            }
            // szAppID goes through the same checks, with a capacity of 32. A prefix from 33 upward
            // is too big, and 0 is too small.
            _error = srcBuf.readUInt32(ref m_szAppIDSizeInfo);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            if ((m_szAppIDSizeInfo > srcBuf.getLeftSize())) 
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((m_szAppIDSizeInfo > this.szAppID.GetLength(0))) 
            {
                if ((m_szAppIDSizeInfo <= LENGTH_szAppID)) 
                {
                    this.szAppID = new byte[m_szAppIDSizeInfo];
                }
                else 
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if ((1 > m_szAppIDSizeInfo)) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            _error = srcBuf.readCString(ref this.szAppID, ((int)(m_szAppIDSizeInfo)));
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            if ((this.szAppID[(m_szAppIDSizeInfo - 1)] != 0)) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            strLen = (TdrTypeUtil.cstrlen(this.szAppID) + 1);
            if ((m_szAppIDSizeInfo != strLen)) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // szRolename goes through the same checks, with a capacity of 48.
            _error = srcBuf.readUInt32(ref m_szRolenameSizeInfo);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            if ((m_szRolenameSizeInfo > srcBuf.getLeftSize())) 
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((m_szRolenameSizeInfo > this.szRolename.GetLength(0))) 
            {
                if ((m_szRolenameSizeInfo <= LENGTH_szRolename)) 
                {
                    this.szRolename = new byte[m_szRolenameSizeInfo];
                }
                else 
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if ((1 > m_szRolenameSizeInfo)) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            _error = srcBuf.readCString(ref this.szRolename, ((int)(m_szRolenameSizeInfo)));
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            if ((this.szRolename[(m_szRolenameSizeInfo - 1)] != 0)) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            strLen = (TdrTypeUtil.cstrlen(this.szRolename) + 1);
            if ((m_szRolenameSizeInfo != strLen)) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            _error = srcBuf.readUInt8(ref this.bGender);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readUInt32(ref this.dwCreateTm);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iLevel);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iFlag);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readUInt8(ref this.bCountryID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readUInt8(ref this.bCurrCountryID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readUInt64(ref this.ullFamilyGID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt64(ref this.llGold);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt64(ref this.llBindGold);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt64(ref this.llSilver);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt64(ref this.llBindSilver);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt64(ref this.llSumArmMerit);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt64(ref this.llUsedArmMerit);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // llKuafuArmMerit is read only from version 4 on, and is otherwise reset to 0.
            if ((VERSION_llKuafuArmMerit <= cutVer)) 
            {
                _error = srcBuf.readInt64(ref this.llKuafuArmMerit);
                if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
                {
                    return _error;
                }
            }
            else 
            {
                this.llKuafuArmMerit = ((long)(0));
            }
            // llSgzBadge is read only from version 28 on, and is otherwise reset to 0. With cutVer
            // 22, for example, this field is 0 even though stNormalData is read.
            if ((VERSION_llSgzBadge <= cutVer)) 
            {
                _error = srcBuf.readInt64(ref this.llSgzBadge);
                if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
                {
                    return _error;
                }
            }
            else 
            {
                this.llSgzBadge = ((long)(0));
            }
            _error = srcBuf.readInt64(ref this.llExp);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readUInt8(ref this.bJobType);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iDeadEnvir);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iDeadTime);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iSalary);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iCharacterType);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt64(ref this.llQBTicket);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // The nested records read from the same reader position and use the normalized cutVer,
            // in the order pack used.
            _error = this.stItemInfo.unpack(ref srcBuf, cutVer);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = this.stGeneralData.unpack(ref srcBuf, cutVer);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = this.stMapData.unpack(ref srcBuf, cutVer);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // From version 22 on, stNormalData is read from the stream. Below that, construct is
            // called on it in place of reading, so no bytes are consumed.
            if ((VERSION_stNormalData <= cutVer)) 
            {
                _error = this.stNormalData.unpack(ref srcBuf, cutVer);
                if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
                {
                    return _error;
                }
            }
            else 
            {
                _error = this.stNormalData.construct();
                if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
                {
                    return _error;
                }
            }
            return _error;
        }

        /// <summary>
        /// Applies the same buffer checks as unpack and delegates to the reader overload for the
        /// fixed-width layout. usedSize is set whether or not loading succeeds.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if ((((buffer == null) 
                        || (buffer.GetLength(0) == 0)) 
                        || (size > buffer.GetLength(0)))) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _error;
        }

        /// <summary>
        /// Reads the same fields, in the same order and under the same version gates, as unpack.
        /// The difference is that strings are read at fixed widths with no length prefix and no
        /// terminator checks. Reading stops at the first error, leaving earlier fields overwritten.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            // disableEndian is called on the reader before the first read, which unpack never
            // does. Because the reader is passed by reference, the nested load calls below
            // continue with it in that state.
            srcBuf.disableEndian();
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            int strLen;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) 
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) 
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _error = srcBuf.readUInt64(ref this.ullRoleID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readUInt64(ref this.ullAccountUID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // OpenID always takes 128 bytes here, whatever its content length. The array is
            // reallocated at the capacity only if it has become shorter than that, so the read
            // always has room.
            strLen = 128;
            if ((this.szOpenID.GetLength(0) < strLen)) 
            {
                this.szOpenID = new byte[LENGTH_szOpenID];
            }
            // No terminator or length check follows the read. The bytes are stored exactly as
            // found, so a 128-byte value with no zero is accepted.
            _error = srcBuf.readCString(ref this.szOpenID, strLen);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readUInt8(ref this.bPlatID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readUInt32(ref this.dwWorldID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // As in unpack, dwCurrWorldID is read only from version 4 on, and is otherwise reset
            // to 0.
            if ((VERSION_dwCurrWorldID <= cutVer)) 
            {
                _error = srcBuf.readUInt32(ref this.dwCurrWorldID);
                if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
                {
                    return _error;
                }
            }
            else 
            {
                this.dwCurrWorldID = ((uint)(0));
            }
            // AppID always takes 32 bytes, read in the same way as OpenID.
            strLen = 32;
            if ((this.szAppID.GetLength(0) < strLen)) 
            {
                this.szAppID = new byte[LENGTH_szAppID];
            }
            _error = srcBuf.readCString(ref this.szAppID, strLen);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // Rolename always takes 48 bytes. After the three strings, the stream has advanced 208
            // bytes, not counting the prefixes that pack would have added.
            strLen = 48;
            if ((this.szRolename.GetLength(0) < strLen)) 
            {
                this.szRolename = new byte[LENGTH_szRolename];
            }
            _error = srcBuf.readCString(ref this.szRolename, strLen);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readUInt8(ref this.bGender);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readUInt32(ref this.dwCreateTm);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iLevel);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iFlag);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readUInt8(ref this.bCountryID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readUInt8(ref this.bCurrCountryID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readUInt64(ref this.ullFamilyGID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt64(ref this.llGold);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt64(ref this.llBindGold);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt64(ref this.llSilver);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt64(ref this.llBindSilver);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt64(ref this.llSumArmMerit);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt64(ref this.llUsedArmMerit);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // The version gates for llKuafuArmMerit and llSgzBadge match unpack, including the
            // reset to 0 when a field is absent.
            if ((VERSION_llKuafuArmMerit <= cutVer)) 
            {
                _error = srcBuf.readInt64(ref this.llKuafuArmMerit);
                if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
                {
                    return _error;
                }
            }
            else 
            {
                this.llKuafuArmMerit = ((long)(0));
            }
            if ((VERSION_llSgzBadge <= cutVer)) 
            {
                _error = srcBuf.readInt64(ref this.llSgzBadge);
                if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
                {
                    return _error;
                }
            }
            else 
            {
                this.llSgzBadge = ((long)(0));
            }
            _error = srcBuf.readInt64(ref this.llExp);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readUInt8(ref this.bJobType);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iDeadEnvir);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iDeadTime);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iSalary);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iCharacterType);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = srcBuf.readInt64(ref this.llQBTicket);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // Nested records are read with their own load methods, not unpack, so they also use
            // the fixed-width layout and continue from the reader's current position.
            _error = this.stItemInfo.load(ref srcBuf, cutVer);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = this.stGeneralData.load(ref srcBuf, cutVer);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = this.stMapData.load(ref srcBuf, cutVer);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // From version 22 on, stNormalData is loaded from the stream; below that, it is
            // constructed in place without consuming any bytes.
            if ((VERSION_stNormalData <= cutVer)) 
            {
                _error = this.stNormalData.load(ref srcBuf, cutVer);
                if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
                {
                    return _error;
                }
            }
            else 
            {
                _error = this.stNormalData.construct();
                if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
                {
                    return _error;
                }
            }
            return _error;
        }

        /// <summary>
        /// Renders into a fresh text buffer and hands its text back. buffer is replaced even when
        /// rendering fails part way, so the caller sees whatever was printed before the error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType _error = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return _error;
        }

        /// <summary>
        /// Prints every field in declaration order, each under its bracketed name. There is no
        /// version gate here, so fields absent from an old stream still print, as the 0 that unpack
        /// or load gave them. It stops at the first print that fails.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", this.ullRoleID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullAccountUID]", "{0:d}", this.ullAccountUID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // Byte-string fields go through printString rather than printVariable, which takes a
            // label and a format string.
            _error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenID]", this.szOpenID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPlatID]", "{0:d}", this.bPlatID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwWorldID]", "{0:d}", this.dwWorldID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurrWorldID]", "{0:d}", this.dwCurrWorldID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAppID]", this.szAppID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRolename]", this.szRolename);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", "{0:d}", this.bGender);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCreateTm]", "{0:d}", this.dwCreateTm);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", this.iLevel);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlag]", "{0:d}", this.iFlag);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // The two country fields are printed as two-digit hex, unlike the other numbers. A
            // value of 10 prints as "0x0a", and 255 as "0xff".
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", this.bCountryID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurrCountryID]", "0x{0:x2}", this.bCurrCountryID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", this.ullFamilyGID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llGold]", "{0:d}", this.llGold);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llBindGold]", "{0:d}", this.llBindGold);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llSilver]", "{0:d}", this.llSilver);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llBindSilver]", "{0:d}", this.llBindSilver);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llSumArmMerit]", "{0:d}", this.llSumArmMerit);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llUsedArmMerit]", "{0:d}", this.llUsedArmMerit);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llKuafuArmMerit]", "{0:d}", this.llKuafuArmMerit);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llSgzBadge]", "{0:d}", this.llSgzBadge);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llExp]", "{0:d}", this.llExp);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bJobType]", "{0:d}", this.bJobType);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDeadEnvir]", "{0:d}", this.iDeadEnvir);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDeadTime]", "{0:d}", this.iDeadTime);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSalary]", "{0:d}", this.iSalary);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterType]", "{0:d}", this.iCharacterType);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llQBTicket]", "{0:d}", this.llQBTicket);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // Each nested record is introduced by a header line under its name, printed at the
            // current indent, before its own fields.
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stItemInfo]", true);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            // A nested record's fields go one level deeper than its header, so indent 2 becomes 3.
            // A negative indent is passed through unchanged rather than incremented, so -1 stays
            // -1 for every nesting level.
            if ((0 > indent)) 
            {
                _error = this.stItemInfo.visualize(ref destBuf, indent, ((char)(separator)));
            }
            else 
            {
                _error = this.stItemInfo.visualize(ref destBuf, (indent + 1), ((char)(separator)));
            }
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGeneralData]", true);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            if ((0 > indent)) 
            {
                _error = this.stGeneralData.visualize(ref destBuf, indent, ((char)(separator)));
            }
            else 
            {
                _error = this.stGeneralData.visualize(ref destBuf, (indent + 1), ((char)(separator)));
            }
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMapData]", true);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            if ((0 > indent)) 
            {
                _error = this.stMapData.visualize(ref destBuf, indent, ((char)(separator)));
            }
            else 
            {
                _error = this.stMapData.visualize(ref destBuf, (indent + 1), ((char)(separator)));
            }
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stNormalData]", true);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            if ((0 > indent)) 
            {
                _error = this.stNormalData.visualize(ref destBuf, indent, ((char)(separator)));
            }
            else 
            {
                _error = this.stNormalData.visualize(ref destBuf, (indent + 1), ((char)(separator)));
            }
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return _error;
            }
            return _error;
        }

        /// <summary>
        /// Checks the buffer the same way as the other wrappers and wraps it in a reader. Only the
        /// checks can change the outcome: an invalid buffer returns the parameter error, and any
        /// other buffer gets the result of the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) 
        {
            if ((((buffer == null) 
                        || (buffer.GetLength(0) == 0)) 
                        || (size > buffer.GetLength(0)))) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = this.getSizeInfo(srcBuf, ref sizeInfo);
            return _error;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading the buffer or writing
        /// sizeInfo, so callers can get no size from this record.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) 
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
