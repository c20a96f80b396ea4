/*
 * Defines WarKillRecord and WarKillRank and serialises them with the TDR buffer types. A
 * WarKillRecord holds a 64-bit id, a zero-terminated name of up to 48 bytes, two 16-bit counters
 * and a byte. A WarKillRank holds two lists of 30 such records, each paired with a 16-bit count.
 * pack and unpack use a compact form: counts bound how many records are written or read, and names
 * carry a 4-byte length prefix. load reads a fixed form instead: all 30 slots per list, each with
 * a 48-byte name field. WarKillRank passes one buffer by ref to every record's matching method
 * with the same cutVer, so all records advance a single shared read or write position.
 */
using System;

namespace net
{
    /// <summary>
    /// In the compact form, the serialised record is the id, a length-prefixed name, the two
    /// counters, then the byte. pack, unpack and load must agree on this field order.
    /// </summary>
    public class WarKillRecord : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = (UInt32)(1);
        public static readonly UInt32 CURRVERSION = (UInt32)(1);

        public UInt64 ullRoleID;
        /// <summary>
        /// Capacity of szRoleName including its terminator. pack accepts at most 47 name bytes plus
        /// the zero, unpack accepts a length prefix of at most 48, and load always consumes exactly
        /// 48 bytes.
        /// </summary>
        public static readonly UInt32 LENGTH_szRoleName = (UInt32)(48);
        public byte[] szRoleName;
        public UInt16 nKillNum;
        public UInt16 nAssistNum;
        public byte bCountryID;

        /// <summary>
        /// Starts with a zero-filled 48-byte name, so a new record packs as an empty name with a
        /// length prefix of 1.
        /// </summary>
        public WarKillRecord()
        {
            szRoleName = new byte[LENGTH_szRoleName];
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size beyond its length. On success it passes back
        /// destBuf's array and the bytes written; on failure buffer and usedSize stay untouched.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or above CURRVERSION is treated as CURRVERSION, so for example 0 and 9
            // both become 1.
            if (cutVer == 0 || cutVer > WarKillRecord.CURRVERSION)
                cutVer = WarKillRecord.CURRVERSION;

            if (cutVer < WarKillRecord.BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = destBuf.writeUInt64((UInt64)ullRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // The name's byte count is not known until the name is written, so 4 bytes are
            // reserved here and their offset saved for filling in afterwards.
            Int32 stringReserveSize = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            // strbegin is the first byte after the reserved slot, so the recorded size covers only
            // the name and its terminator, not the 4-byte prefix.
            Int32 strbegin = destBuf.getUsedSize();

            Int32 szRoleNameLen = TdrTypeUtil.cstrlen(szRoleName);
            // A name whose cstrlen is 48 or more leaves no room for the terminator within
            // LENGTH_szRoleName and is rejected before anything of it is written.
            if (szRoleNameLen >= WarKillRecord.LENGTH_szRoleName)
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;

            iRet = destBuf.writeCString(szRoleName, szRoleNameLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            // The terminator is written explicitly because writeCString is given only the cstrlen
            // bytes before it.
            iRet = destBuf.writeUInt8((byte)0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // For a three-byte name, strSize is 3 + 1 = 4, and that value goes into the reserved
            // slot.
            Int32 strSize = destBuf.getUsedSize() - strbegin;

            // Fills the slot reserved at stringReserveSize with the name's size, ahead of the name
            // bytes already written.
            iRet = destBuf.writeUInt32((UInt32)strSize, stringReserveSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeUInt16((UInt16)nKillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeUInt16((UInt16)nAssistNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeUInt8((byte)bCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads in pack's order. The length prefix is validated against the remaining buffer, the
        /// array and LENGTH_szRoleName before any name bytes are read.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > WarKillRecord.CURRVERSION)
                cutVer = WarKillRecord.CURRVERSION;

            if (cutVer < WarKillRecord.BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = srcBuf.readUInt64(ref ullRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // The prefix read here counts the terminator, matching strSize in pack.
            UInt32 szRoleNameLen = 0; // [szRoleName] len
            iRet = srcBuf.readUInt32(ref szRoleNameLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // A prefix larger than what remains in srcBuf fails here, before any array is
            // allocated.
            if (szRoleNameLen > srcBuf.getLeftSize())
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;

            // The array is replaced only when it is too short for the prefix, and then with one
            // exactly that long. A prefix above 48 that does not fit the current array is
            // rejected.
            if (szRoleNameLen > szRoleName.GetLength(0))
            {
                if (szRoleNameLen <= WarKillRecord.LENGTH_szRoleName)
                {
                    szRoleName = new byte[szRoleNameLen];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            // A zero prefix is refused because even an empty name carries its one-byte terminator.
            if (szRoleNameLen < 1)
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

            iRet = srcBuf.readCString(ref szRoleName, (Int32)szRoleNameLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // The last byte counted by the prefix must be the terminator.
            if (0 != szRoleName[szRoleNameLen - 1])
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

            // The prefix must equal the distance to the first zero plus one. Bytes "abc\0" with
            // prefix 4 pass (3 + 1 = 4); "a\0c\0" with prefix 4 fails, since cstrlen gives 1 and 1
            // + 1 is 2.
            Int32 szRoleNameActLen = TdrTypeUtil.cstrlen(szRoleName) + 1;
            if (szRoleNameLen != szRoleNameActLen)
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

            iRet = srcBuf.readUInt16(ref nKillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt16(ref nAssistNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt8(ref bCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the fixed form: the id, a 48-byte name field with no length prefix, then the two
        /// counters and the byte. disableEndian stays set on the caller's buffer because it is
        /// passed by ref.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > WarKillRecord.CURRVERSION)
                cutVer = WarKillRecord.CURRVERSION;

            if (cutVer < WarKillRecord.BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = srcBuf.readUInt64(ref ullRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // All 48 bytes are consumed whatever the name's length, and no terminator or length
            // check is made here, unlike unpack.
            Int32 szRoleNameCount = 48;
            // Restores a full 48-byte array when an earlier unpack or the caller left a shorter
            // one, so the 48-byte read fits.
            if (szRoleName.GetLength(0) < szRoleNameCount)
                szRoleName = new byte[(Int32)LENGTH_szRoleName];

            iRet = srcBuf.readCString(ref szRoleName, (Int32)szRoleNameCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt16(ref nKillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt16(ref nAssistNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt8(ref bCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
                                            , "[ullRoleID]", "{0:d}"
                                            , (UInt64)ullRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // The name goes through printString rather than printVariable, since it is a byte
            // array.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator
                                            , "[szRoleName]", szRoleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
                                            , "[nKillNum]", "{0:d}"
                                            , (UInt16)nKillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
                                            , "[nAssistNum]", "{0:d}"
                                            , (UInt16)nAssistNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // The byte is shown as two hex digits with a prefix, so 5 prints as 0x05 and 200 as
            // 0xc8.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
                                            , "[bCountryID]", "0x{0:x2}"
                                            , (byte)bCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo. The byte[]
        /// overload above only validates and delegates here.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Holds two ranked lists, astAttrRankList counted by iAttNum and astDefRankList counted by
    /// iDefNum, each with room for 30 records.
    /// </summary>
    public class WarKillRank : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = (UInt32)(1);
        public static readonly UInt32 CURRVERSION = (UInt32)(1);

        /// <summary>
        /// In pack, unpack and visualize, iAttNum is how many leading slots of astAttrRankList are
        /// in use, and values above 30 are refused. iDefNum plays the same role for astDefRankList.
        /// </summary>
        public UInt16 iAttNum;
        public WarKillRecord[] astAttrRankList;
        public UInt16 iDefNum;
        public WarKillRecord[] astDefRankList;

        /// <summary>
        /// Fills both lists with 30 fresh records, so every slot can be packed, loaded or shown
        /// without null checks.
        /// </summary>
        public WarKillRank()
        {
            astAttrRankList = new WarKillRecord[30];
            for (Int32 i = 0; i < 30; ++i)
            {
                astAttrRankList[i] = new WarKillRecord();
            }
            astDefRankList = new WarKillRecord[30];
            for (Int32 i = 0; i < 30; ++i)
            {
                astDefRankList[i] = new WarKillRecord();
            }
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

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
        /// Writes the attacking count and its records, then the defending count and its records.
        /// Each record is packed through the same destBuf with this cutVer.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > WarKillRank.CURRVERSION)
                cutVer = WarKillRank.CURRVERSION;

            if (cutVer < WarKillRank.BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            // The count is written before it is range-checked, so a failing check returns with the
            // count already in destBuf.
            iRet = destBuf.writeUInt16((UInt16)iAttNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // Counts above 30 fail with TDR_ERR_REFER_SURPASS_COUNT. A list replaced by one
            // shorter than its count fails with TDR_ERR_VAR_ARRAY_CONFLICT.
            if (30 < iAttNum)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            if (astAttrRankList.Length < iAttNum)
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;

            // Only the first iAttNum slots are written. With iAttNum 3, records 0 to 2 follow the
            // count and slots 3 to 29 are left out.
            for (Int32 iCounter = 0; iCounter < iAttNum; ++iCounter)
            {
                iRet = astAttrRankList[iCounter].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }

            iRet = destBuf.writeUInt16((UInt16)iDefNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // Same limits for the defending list as for the attacking one above.
            if (30 < iDefNum)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            if (astDefRankList.Length < iDefNum)
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;

            for (Int32 iCounter = 0; iCounter < iDefNum; ++iCounter)
            {
                iRet = astDefRankList[iCounter].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }


            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads in pack's order. Each count is checked against 30 before its records are unpacked
        /// from the shared srcBuf.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > WarKillRank.CURRVERSION)
                cutVer = WarKillRank.CURRVERSION;

            if (cutVer < WarKillRank.BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = srcBuf.readUInt16(ref iAttNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            if (30 < iAttNum)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            // A list is replaced only when it is shorter than the count, and then with exactly
            // count fresh records. The default 30-slot list is reused in place.
            if (astAttrRankList.Length < iAttNum)
            {
                astAttrRankList = new WarKillRecord[(Int32)iAttNum];
                for (Int32 i = 0; i < iAttNum; ++i)
                {
                    astAttrRankList[i] = new WarKillRecord();
                }
            }

            // Slots at and past iAttNum are not read and keep their earlier contents, so consumers
            // must go by iAttNum rather than the array length.
            for (Int32 iCounter = 0; iCounter < iAttNum; ++iCounter)
            {
                iRet = astAttrRankList[iCounter].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }

            iRet = srcBuf.readUInt16(ref iDefNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            if (30 < iDefNum)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            // Same reuse rule for the defending list: it is replaced only when shorter than
            // iDefNum.
            if (astDefRankList.Length < iDefNum)
            {
                astDefRankList = new WarKillRecord[(Int32)iDefNum];
                for (Int32 i = 0; i < iDefNum; ++i)
                {
                    astDefRankList[i] = new WarKillRecord();
                }
            }

            for (Int32 iCounter = 0; iCounter < iDefNum; ++iCounter)
            {
                iRet = astDefRankList[iCounter].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }


            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the fixed form: a count, then always 30 records through WarKillRecord.load, for
        /// each list. The counts are stored as read, without the 30 limit used by unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > WarKillRank.CURRVERSION)
                cutVer = WarKillRank.CURRVERSION;

            if (cutVer < WarKillRank.BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = srcBuf.readUInt16(ref iAttNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // All 30 slots are read whatever iAttNum says. A list shorter than 30 is rebuilt with
            // 30 fresh records first, so every slot exists.
            Int32 astAttrRankListCount = 30;
            if (astAttrRankList.Length < astAttrRankListCount)
            {
                astAttrRankList = new WarKillRecord[30];
                for (Int32 i = 0; i < 30; ++i)
                {
                    astAttrRankList[i] = new WarKillRecord();
                }
            }
            for (Int32 iCounter = 0; iCounter < astAttrRankListCount; ++iCounter)
            {
                iRet = astAttrRankList[iCounter].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }

            // The defending count sits after all 30 attacking records in this form.
            iRet = srcBuf.readUInt16(ref iDefNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            Int32 astDefRankListCount = 30;
            if (astDefRankList.Length < astDefRankListCount)
            {
                astDefRankList = new WarKillRecord[30];
                for (Int32 i = 0; i < 30; ++i)
                {
                    astDefRankList[i] = new WarKillRecord();
                }
            }
            for (Int32 iCounter = 0; iCounter < astDefRankListCount; ++iCounter)
            {
                iRet = astDefRankList[iCounter].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Returns the text collected so far even when an error stopped output part way.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Prints each count followed by that many entries. Each entry is an index line and then
        /// the record's own fields.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
                                            , "[iAttNum]", "{0:d}"
                                            , (UInt16)iAttNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // The count is printed before the range check, so a count above 30 appears in the
            // output just before TDR_ERR_REFER_SURPASS_COUNT is returned.
            if (30 < iAttNum)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

            for (Int32 iCounter = 0; iCounter < iAttNum; ++iCounter)
            {
                // Null slots within the count are skipped without output, so the remaining indices
                // are still printed with their own numbers.
                if (null == astAttrRankList[iCounter])
                    continue;

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
                                            , "[astAttrRankList]", iCounter, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                // Nested records are indented one level deeper. A negative indent is passed
                // unchanged, so an indent of 0 gives 1 for the record, while -1 stays -1.
                if (0 > indent)
                    iRet = astAttrRankList[iCounter].visualize(ref destBuf, indent, separator);
                else
                    iRet = astAttrRankList[iCounter].visualize(ref destBuf, indent + 1, separator);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
                                            , "[iDefNum]", "{0:d}"
                                            , (UInt16)iDefNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // Same limit and printing rules for the defending list.
            if (30 < iDefNum)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

            for (Int32 iCounter = 0; iCounter < iDefNum; ++iCounter)
            {
                if (null == astDefRankList[iCounter])
                    continue;

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
                                            , "[astDefRankList]", iCounter, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                if (0 > indent)
                    iRet = astDefRankList[iCounter].visualize(ref destBuf, indent, separator);
                else
                    iRet = astDefRankList[iCounter].visualize(ref destBuf, indent + 1, separator);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }


            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo. The byte[]
        /// overload only validates and delegates here.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
