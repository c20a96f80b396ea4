/*
 * Serializes two record types: a 3v3 league team-history list and one family cup cross-server
 * ranking entry. Each type offers three readers and one writer on a byte buffer. pack and unpack
 * use a compact form that stores only the counted array entries and length-prefixed strings. load
 * reads a fixed layout with every array slot and full-width string fields. A version number cutVer
 * decides which fields take part: 0 or anything above CURRVERSION means the current version, and
 * anything below BASEVERSION is rejected. visualize renders the fields as text, and getSizeInfo
 * always reports that no size info is available.
 */
using System;

namespace net
{
    #region Battle3v3HistoryData
    /// <summary>
    /// 与联赛相关, 队伍战绩
    /// </summary>
    public class Battle3v3HistoryData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// 本前该战绩列表中有几个队伍
        /// </summary>
        public Int32 iCount;
        /// <summary>
        /// 队伍的战绩列表
        /// </summary>
        public tbBattle3v3Team[] astData;
        /// <summary>
        /// 参赛的队伍数, 最多是本赛季规则的参赛队伍数
        /// </summary>
        public Int32 iTeamCount;
        /// <summary>
        /// 参赛队伍的Gid
        /// </summary>
        public UInt64[] aullTeamGID;
        /// <summary>
        /// Pre-allocates all 64 team slots and 8 GID slots, so pack, visualize and load can index
        /// any position up to those caps without null checks.
        /// </summary>
        public Battle3v3HistoryData()
        {
            astData = new tbBattle3v3Team[64];
            for (int i = 0; i < 64; i ++)
            {
                astData[i]= new tbBattle3v3Team();
            }
            aullTeamGID= new UInt64[8];
        }
        /// <summary>
        /// The BASE VERSION
        /// </summary>
        public static readonly UInt32 BASEVERSION = 8;
        /// <summary>
        /// The CURRENT VERSION
        /// </summary>
        public static readonly UInt32 CURRVERSION = 22;

        /// <summary>
        /// Both fields were added in version 19, so a cutVer of 8 to 18 leaves iTeamCount and
        /// aullTeamGID out of the byte stream entirely.
        /// </summary>
        public static readonly UInt32 VERSION_iTeamCount = 19;
        public static readonly UInt32 VERSION_aullTeamGID = 19;

        /// <summary>
        /// Does no work and always reports success; field defaults come from the constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the array, before wrapping it.
        /// buffer and usedSize are updated only on success, so on failure usedSize keeps the
        /// caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The array reference is refreshed from the writer rather than assumed unchanged,
                // and usedSize becomes the count of bytes written.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// Writes iCount, then iCount team records, then, from version 19 on, iTeamCount and that
        /// many 64-bit GIDs. Every write is checked, and the first failure is returned at once,
        /// leaving a partially filled buffer.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Normalizes the requested version. For example, cutVer 0 or 30 becomes 22, cutVer 19
            // stays 19, and cutVer 5 fails below.
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count is written before it is range-checked, so an out-of-range iCount returns
            // an error after four bytes are already in the buffer.
            iRet = destBuf.writeInt32(iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // iCount must lie in 0..64 and must not exceed the array actually held. For example,
            // iCount 65 gives REFER_SURPASS_COUNT, and iCount 10 with a 5-element astData gives
            // VAR_ARRAY_CONFLICT.
            if (0 > iCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (64 < iCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (astData.Length < iCount)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first iCount slots are written; slots beyond that are ignored even if they
            // hold data.
            for (int i = 0; i < iCount; i++)
            {
                // The nested records receive the same normalized cutVer, so the whole tree is
                // written at one version.
                iRet = astData[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // With cutVer 18 neither iTeamCount nor any GIDs are written, so the record ends right
            // after the team list.
            if (cutVer >= VERSION_iTeamCount)
            {
                iRet = destBuf.writeInt32(iTeamCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // Same range rule as for iCount, with a cap of 8. For example, iTeamCount 3 writes
            // exactly 24 bytes of GIDs.
            if (cutVer >= VERSION_aullTeamGID)
            {
                if (0 > iTeamCount)
                {
                    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                }
                if (8 < iTeamCount)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
                if (aullTeamGID.Length < iTeamCount)
                {
                    return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
                }
                for (int i = 0; i < iTeamCount; i++)
                {
                    iRet = destBuf.writeUInt64 (aullTeamGID[i]);
                    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                       return iRet;
                    }
                }
            }
            return iRet;
        }

        /// <summary>
        /// Unlike the pack wrapper, this sets usedSize even when unpack fails, so a caller can see
        /// how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Mirrors pack field for field, reading into this object in place. On an error, fields
        /// read so far stay overwritten and later ones keep their old values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A stored count outside 0..64 is rejected before any team record is touched.
            if (0 > iCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (64 < iCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The array is only ever grown, never shrunk. A count of 0 keeps all 64 existing
            // entries, and slots past iCount keep whatever they held before.
            if (astData.Length < iCount)
            {
                 astData = new tbBattle3v3Team[iCount];
                 for (int argIndex1 = 0; argIndex1 < iCount; ++argIndex1)
                 {
                   astData[argIndex1] = new tbBattle3v3Team();
                 }
            }
            for (int i = 0; i < iCount; i++)
            {
                iRet = astData[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // For data older than version 19 there is no stored team count, so it is reset to 0
            // rather than left from an earlier call.
            if (cutVer >= VERSION_iTeamCount)
            {
                iRet = srcBuf.readInt32(ref iTeamCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                iTeamCount = 0;
            }
            // The GID array is grown to iTeamCount when it is too short. Entries past iTeamCount
            // are left as they were, so callers should read only the first iTeamCount.
            if (cutVer >= VERSION_aullTeamGID)
            {
                if (0 > iTeamCount)
                {
                    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                }
                if (8 < iTeamCount)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
                if (aullTeamGID.Length < iTeamCount)
                {
                    aullTeamGID = new UInt64[iTeamCount];
                }
                for (int i = 0; i < iTeamCount; i++)
                {
                    iRet = srcBuf.readUInt64(ref aullTeamGID[i]);
                    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                       return iRet;
                    }
                }
            }
            else
            {
                // The count was just set to 0 for old versions, so these checks pass and no GIDs
                // are read.
                if (0 > iTeamCount)
                {
                    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                }
                if (8 < iTeamCount)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
            }
            return iRet;
        }

        /// <summary>
        /// Same buffer checks as unpack; usedSize is set whether or not load succeeds.
        /// </summary>
        public TdrError.ErrorType load(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the fixed layout. iCount is read, but exactly 64 team records and, from version
        /// 19, exactly 8 GIDs are always consumed, whatever the counts say. Unlike unpack, no count
        /// range checks are made here.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // The endian setting is changed on the caller's reader, which is passed by ref, so
            // later reads through that same reader are affected too.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Guarantees 64 slots before the fixed loop. An array of exactly 64 from the
            // constructor is reused as is.
            if (astData.Length < 64)
            {
                 astData = new tbBattle3v3Team[64];
                 for (int argIndex1 = 0; argIndex1 < 64; ++argIndex1)
                 {
                   astData[argIndex1] = new tbBattle3v3Team();
                 }
            }
            // The loop bound is the fixed 64, not iCount, so the stream must contain all 64
            // records even when iCount is small.
            for (int i = 0; i < 64; i++)
            {
                iRet = astData[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // As in unpack, pre-19 data has no team count, so it is reset to 0.
            if (cutVer >= VERSION_iTeamCount)
            {
                iRet = srcBuf.readInt32(ref iTeamCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                iTeamCount = 0;
            }
            // All 8 GID slots are read from the stream even if iTeamCount is smaller, matching the
            // fixed-size layout.
            if (cutVer >= VERSION_aullTeamGID)
            {
                if (aullTeamGID.Length < 8)
                {
                    aullTeamGID = new UInt64[8];
                }
                for (int i = 0; i < 8; i++)
                {
                     iRet = srcBuf.readUInt64(ref aullTeamGID[i]);
                    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            return iRet;
        }

        /// <summary>
        /// Produces the text form into a fresh visual buffer and hands back the resulting string
        /// even when rendering stopped early with an error.
        /// </summary>
        public TdrError.ErrorType visualize (ref string buffer, Int32 indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints iCount, each non-null team among the first iCount, then iTeamCount and the GID
        /// list. It checks the same count ranges as pack, so an out-of-range count stops output
        /// right after that count is printed.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > iCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (64 < iCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < iCount; i++)
            {
                // A null slot is skipped silently, with no header line, so the printed indices can
                // have gaps.
                if (null != astData[i])
                {
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astData]", i, true);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                    // A negative indent is passed through unchanged to nested records instead of
                    // being incremented; otherwise each nesting level adds one. For example,
                    // indent 2 prints team records at indent 3.
                    if (0 > indent)
                    {
                        iRet = astData[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        iRet = astData[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTeamCount]", "{0:d}", iTeamCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > iTeamCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (8 < iTeamCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The array header is followed by the GIDs on one line, each as a decimal with a
            // trailing space, then the separator closes the line. For example, two GIDs 5 and 7
            // give "5 7 " plus the separator.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aullTeamGID]", iTeamCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            for (int i = 0; i < iTeamCount; i++)
            {
                iRet = destBuf.sprintf("{0:d} ", aullTeamGID[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = destBuf.sprintf("{0}", separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Validates the buffer and wraps it, but the inner overload ignores its contents.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo); 
            return iRet;
        }

        /// <summary>
        /// Always returns HAVE_NOT_SET_SIZEINFO and never changes sizeInfo, so callers cannot learn
        /// a record size from the stream with this type.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    #endregion

    #region KuafuOneFamilyCupOneRankDetail
    /// <summary>
    /// 家族杯,跨服战榜单数据
    /// </summary>
    public class KuafuOneFamilyCupOneRankDetail : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// 所在大区
        /// </summary>
        public Int32 iWorldID;
        /// <summary>
        /// 国家(地区)id
        /// </summary>
        public Byte bCountryID;
        /// <summary>
        /// 家族gid
        /// </summary>
        public UInt64 ullFamilyGID;
        /// <summary>
        /// 家族名称
        /// </summary>
        public Byte[] szFamilyName;
        /// <summary>
        /// 族长名称
        /// </summary>
        public Byte[] szMasterName;
        /// <summary>
        /// 族长ID
        /// </summary>
        public UInt64 ullMasterRoleID;
        /// <summary>
        /// Both name fields start as 48-byte zero-filled arrays, so cstrlen of a fresh object is 0
        /// and an empty name packs cleanly.
        /// </summary>
        public KuafuOneFamilyCupOneRankDetail()
        {
            szFamilyName = new Byte[48];
            szMasterName = new Byte[48];
        }
        /// <summary>
        /// The BASE VERSION
        /// </summary>
        public static readonly UInt32 BASEVERSION = 11;
        /// <summary>
        /// The CURRENT VERSION
        /// </summary>
        public static readonly UInt32 CURRVERSION = 11;

        /// <summary>
        /// 48 is the maximum stored size of each name including its terminating zero byte, so at
        /// most 47 visible bytes fit.
        /// </summary>
        public static readonly UInt32 LENGTH_szFamilyName = 48;
        public static readonly UInt32 LENGTH_szMasterName = 48;
        /// <summary>
        /// Does no work and always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Same contract as the other pack wrapper: buffer and usedSize change only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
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
        /// Writes iWorldID, then one byte of country ID, then the family GID. Next come the two
        /// names, each as a 4-byte length followed by its bytes and a zero terminator, and last the
        /// master role ID. The version window is the single value 11.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32(iWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(bCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt64(ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Remembers where the 4-byte length goes and reserves that space now. The string
            // length is known only after writing, so it is filled in afterwards at this position.
            int sizePos_0 = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iRefedDataBeginPos_0 = destBuf.getUsedSize();
            int szFamilyName_iStrLen = TdrTypeUtil.cstrlen(szFamilyName);
            // Measures the name up to its first zero byte. A length of 48 or more would need 49 or
            // more bytes with the terminator, beyond the 48-byte limit, so it is rejected.
            if (szFamilyName_iStrLen >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szFamilyName, szFamilyName_iStrLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The terminator is written explicitly, because writeCString is given only the
            // measured length. The stored string therefore always ends in a zero byte, which
            // unpack requires.
            iRet = destBuf.writeUInt8(0x0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Back-fills the reserved slot with the bytes written since it. For example, a 3-byte
            // name gives 3 + 1 = 4, so the stream holds length 4 followed by 4 bytes.
            int refedDataSize_0 = destBuf.getUsedSize() - iRefedDataBeginPos_0;
            iRet = destBuf.writeUInt32((UInt32)refedDataSize_0, sizePos_0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The master name uses the same reserve, write, terminate and back-fill sequence, with
            // its own slot and start position.
            int sizePos_1 = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iRefedDataBeginPos_1 = destBuf.getUsedSize();
            int szMasterName_iStrLen = TdrTypeUtil.cstrlen(szMasterName);
            if (szMasterName_iStrLen >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szMasterName, szMasterName_iStrLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0x0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int refedDataSize_1 = destBuf.getUsedSize() - iRefedDataBeginPos_1;
            iRet = destBuf.writeUInt32((UInt32)refedDataSize_1, sizePos_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt64(ullMasterRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// As with the other unpack wrapper, usedSize is set even on failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the fields in the order pack writes them. Each name's stored length must be 1..48,
        /// fit in the remaining buffer, end in a zero byte and contain no earlier zero.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt64(ref ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The length prefix is checked against the unread bytes before any string data is
            // copied, so a corrupt length cannot read past the buffer.
            UInt32 refedDataSize_0 = 0;
            iRet = srcBuf.readUInt32(ref refedDataSize_0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (refedDataSize_0 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The name array grows only when the stored length exceeds its current size and stays
            // within 48. A length of 49 or more is refused, and a shorter length keeps the
            // existing, possibly larger, array.
            if (refedDataSize_0 > szFamilyName.GetLength(0))
            {
                if (refedDataSize_0 <= LENGTH_szFamilyName)
                {
                    {
                        szFamilyName = new Byte[refedDataSize_0]; //var len bin
                    }
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            // A zero length is refused, since even an empty name carries its terminator and so
            // stores 1 byte.
            if (1 > refedDataSize_0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szFamilyName, (Int32)refedDataSize_0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The last stored byte must be the terminator. For example, length 4 with bytes ending
            // in a non-zero value is a conflict.
            if (szFamilyName[refedDataSize_0 - 1] != 0x0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // cstrlen stops at the first zero, so an embedded zero is caught here. For example,
            // stored length 4 with bytes x,0,z,0 gives 1 + 1 = 2, which is not 4, and is rejected.
            int szFamilyName_iStrLen = TdrTypeUtil.cstrlen(szFamilyName) + 1;
            if (refedDataSize_0 != szFamilyName_iStrLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The master name is validated by the same steps, with its own length prefix.
            UInt32 refedDataSize_1 = 0;
            iRet = srcBuf.readUInt32(ref refedDataSize_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (refedDataSize_1 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (refedDataSize_1 > szMasterName.GetLength(0))
            {
                if (refedDataSize_1 <= LENGTH_szMasterName)
                {
                    {
                        szMasterName = new Byte[refedDataSize_1]; //var len bin
                    }
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if (1 > refedDataSize_1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szMasterName, (Int32)refedDataSize_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (szMasterName[refedDataSize_1 - 1] != 0x0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int szMasterName_iStrLen = TdrTypeUtil.cstrlen(szMasterName) + 1;
            if (refedDataSize_1 != szMasterName_iStrLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            iRet = srcBuf.readUInt64(ref ullMasterRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Fixed-layout counterpart of unpack; usedSize is set whether or not loading succeeds.
        /// </summary>
        public TdrError.ErrorType load(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the fixed layout. Each name takes exactly 48 bytes with no length prefix, and
        /// unlike unpack no terminator or embedded-zero checks are made. The endian change persists
        /// on the caller's reader.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt64(ref ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Ensures room for the full 48 bytes; a larger existing array is reused.
            Int32 szFamilyName_ByteNum = 48;
            if (szFamilyName.GetLength(0) < szFamilyName_ByteNum)
            {
                szFamilyName = new Byte[LENGTH_szFamilyName];
            }
            iRet = srcBuf.readCString(ref szFamilyName, szFamilyName_ByteNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            Int32 szMasterName_ByteNum = 48;
            if (szMasterName.GetLength(0) < szMasterName_ByteNum)
            {
                szMasterName = new Byte[LENGTH_szMasterName];
            }
            iRet = srcBuf.readCString(ref szMasterName, szMasterName_ByteNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt64(ref ullMasterRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType visualize (ref string buffer, Int32 indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints each field in storage order, stopping at the first print error; the names are
        /// printed through printString instead of as raw bytes.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWorldID]", "{0:d}", iWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "{0:d}", bCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFamilyName]", szFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMasterName]", szMasterName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMasterRoleID]", "{0:d}", ullMasterRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Validates and wraps the buffer, then delegates to the overload below, which does not
        /// inspect it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo); 
            return iRet;
        }

        /// <summary>
        /// Always returns HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    #endregion

}
