/*
 * Holds one record's fields and converts them to and from byte buffers in two binary layouts, and
 * also to a text dump. pack writes a variable-length layout in which each string is preceded by a
 * four-byte byte count and each list by its element count, and unpack reads that same layout back,
 * checking every length. load reads a different, fixed-size layout: both names take 48 bytes, the
 * skill list takes all 10 bytes, and the attribute list takes all 5 nested nodes. pack, unpack and
 * load first clamp the requested cut version into 1..14, and they handle the last three fields
 * only when that version reaches 14; otherwise unpack and load set those fields to zero. The
 * byte-array overloads wrap the caller's array in a write or read buffer object and delegate to
 * the buffer overloads. Nested RideAttrNode entries are handled by calling the node's own method
 * of the same name with the same buffer and version.
 */
namespace net
{
    /// <summary>
    /// The record's state is a set of public fields that every method below reads or overwrites in
    /// place, so one instance should not be packed and unpacked at the same time.
    /// </summary>
    public class RideOneData:IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Together with CURRVERSION this bounds the accepted cut version to 1..14 after 0 and larger
    /// values have been remapped.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 14;
    /// <summary>
    /// All three trailing fields share version 14, which equals CURRVERSION, so after clamping they
    /// are present only when the effective cut version is exactly 14.
    /// </summary>
    public static readonly uint VERSION_bGrowthStarLevel = 14;
    public static readonly uint VERSION_iCurXiLianProgress = 14;
    public static readonly uint VERSION_bHasOdd = 14;
    /// <summary>
    /// The 48-byte capacity includes the terminating zero byte, so pack accepts at most 47 content
    /// bytes.
    /// </summary>
    public static readonly uint LENGTH_szRideName = 48;
    public static readonly uint LENGTH_szBreedRoleName = 48;

    public ulong ullRideGID;
    /// <summary>
    /// This is a zero-terminated byte string rather than a .NET string, and its content length is
    /// found by scanning for the first zero byte.
    /// </summary>
    public byte[] szRideName;
    public ushort iRideID;
    public sbyte bGender;
    public sbyte bRideState;
    public int iBreedStartTime;
    public byte[] szBreedRoleName;
    public sbyte iBreedRideID;
    public ushort iNewRideID;
    public short iBornStrength;
    public short iBornAgility;
    public short iBornIntelligence;
    public short iBornSpirit;
    public short iBornPhysique;
    public int iRefineStrength;
    public int iRefineAgility;
    public int iRefineIntelligence;
    public int iRefineSpirit;
    public int iRefinePhysique;
    public short iStrengthAddition;
    public short iAgilityAddition;
    public short iIntelligenceAddition;
    public short iSpiritAddition;
    public short iPhysiqueAddition;
    /// <summary>
    /// This is the number of valid leading entries in iSkillList; pack, unpack and visualize reject
    /// a value above 10.
    /// </summary>
    public byte iSkillCnt;
    public byte[] iSkillList;
    /// <summary>
    /// This is the number of valid leading entries in stRideAttrList; pack, unpack and visualize
    /// reject a value above 5.
    /// </summary>
    public byte iTmpAttrCnt;
    public RideAttrNode[] stRideAttrList;
    public int iFight;
    public byte bGrowthStarLevel;
    public int iCurXiLianProgress;
    public byte bHasOdd;

    /// <summary>
    /// The constructor allocates each array at the maximum capacity the serializers allow (48, 48,
    /// 10 and 5) and fills the node array, so pack can index every slot without null checks.
    /// </summary>
    public RideOneData()
    {
        szRideName = new byte[48];
        szBreedRoleName = new byte[48];
        iSkillList = new byte[10];
        stRideAttrList = new RideAttrNode[5];
        for (int i = 0; i < 5; i++)
        {
            stRideAttrList[i] = new RideAttrNode();
        }
    }

    /// <summary>
    /// This method changes no fields and always reports success, so a reused instance keeps its
    /// previous values.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    /// <summary>
    /// The method rejects a null or empty array, or a size larger than the array, before it creates
    /// any buffer object.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf dstBuf_ = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType ret = pack(ref dstBuf_, cutVer);
        // The array reference and usedSize are copied back only on success, so after a failure the
        // caller's usedSize keeps whatever value it had before the call.
        if ((int)TdrError.ErrorType.TDR_NO_ERROR == ret)
        {
            buffer = dstBuf_.getBeginPtr();
            usedSize = dstBuf_.getUsedSize();
        }
        return ret;
    }

    /// <summary>
    /// Fields are written in declaration order, and that order is the wire layout; unpack must read
    /// them in the same sequence, so any new field has to be added at the same position in both
    /// methods.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // Both 0 and any value above 14 become 14. For example, cutVer 20 becomes 14 and all
        // fields are written, while cutVer 13 stays 13 and the three trailing fields are omitted.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        ret = destBuf.writeUInt64(ullRideGID);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }


        // A four-byte length slot is reserved first, because the string's encoded size is known
        // only after it has been written; the slot is filled in afterwards.
        int iSizePosszRideName = destBuf.getUsedSize();
        ret = destBuf.reserve((int)TdrSize.TDR_SIZE_UINT32);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        int iBeginPosszRideName = destBuf.getUsedSize();
        // The i1 variable holds the position of the length slot, and the other variable holds
        // where the string bytes begin, which is 4 bytes later.
        int i1UsedSizeBeforeWritingszRideName = iSizePosszRideName;
        int iUsedSizeBeforeWritingszRideName = iBeginPosszRideName;

        // A length of 48 or more is rejected because the field holds 48 bytes including the
        // terminator. For example, 47 content bytes pass and encode as 48 bytes.
        int strLenszRideName = TdrTypeUtil.cstrlen(szRideName);
        if (strLenszRideName >= 48)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        ret = destBuf.writeCString(szRideName, strLenszRideName);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        // The terminating zero is written explicitly, because unpack requires the last byte of the
        // counted region to be zero.
        ret = destBuf.writeUInt8(0);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // The patched count covers the string bytes plus the terminator but not the four-byte slot
        // itself. For example, "abc" gives a count of 4 and takes 8 bytes in total.
        int iSizeszRideName = destBuf.getUsedSize() - iUsedSizeBeforeWritingszRideName;
        ret =destBuf.writeUInt32((uint)(iSizeszRideName), i1UsedSizeBeforeWritingszRideName);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeUInt16(iRideID);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeInt8(bGender);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeInt8(bRideState);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeInt32(iBreedStartTime);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }


        // The breeder name uses the same reserve, write and back-patch sequence as the ride name,
        // with the same 47-byte content limit.
        int iSizePosszBreedRoleName = destBuf.getUsedSize();
        ret = destBuf.reserve((int)TdrSize.TDR_SIZE_UINT32);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        int iBeginPosszBreedRoleName = destBuf.getUsedSize();
        int iUsedSizeBeforeWritingszBreedRoleName = iBeginPosszBreedRoleName;
        int i1UsedSizeBeforeWritingszBreedRoleName = iSizePosszBreedRoleName;

        int strLenszBreedRoleName = TdrTypeUtil.cstrlen(szBreedRoleName);
        if (strLenszBreedRoleName >= 48)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        ret = destBuf.writeCString(szBreedRoleName, strLenszBreedRoleName);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = destBuf.writeUInt8(0);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        int iSizeszBreedRoleName = destBuf.getUsedSize() - iUsedSizeBeforeWritingszBreedRoleName;
        ret =destBuf.writeUInt32((uint)(iSizeszBreedRoleName), i1UsedSizeBeforeWritingszBreedRoleName);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeInt8(iBreedRideID);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeUInt16(iNewRideID);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeInt16(iBornStrength);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeInt16(iBornAgility);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeInt16(iBornIntelligence);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeInt16(iBornSpirit);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeInt16(iBornPhysique);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeInt32(iRefineStrength);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeInt32(iRefineAgility);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeInt32(iRefineIntelligence);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeInt32(iRefineSpirit);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeInt32(iRefinePhysique);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeInt16(iStrengthAddition);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeInt16(iAgilityAddition);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeInt16(iIntelligenceAddition);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeInt16(iSpiritAddition);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeInt16(iPhysiqueAddition);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // The count byte is written before it is range-checked, so a count above 10 fails with
        // that byte already in the buffer; the outer wrapper then leaves the caller's usedSize
        // unchanged.
        ret = destBuf.writeUInt8(iSkillCnt);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        if (10 < iSkillCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }


        // The list must hold at least iSkillCnt entries, because only the first iSkillCnt bytes
        // are written and the count alone tells unpack how many to read.
        if (iSkillList.Length < iSkillCnt)
        {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        for (int i = 0; i < iSkillCnt; i++)
        {
            ret = destBuf.writeUInt8(iSkillList[i]);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

        // The attribute count follows the same pattern: count first, then a range check against 5,
        // then only that many nodes.
        ret = destBuf.writeUInt8(iTmpAttrCnt);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        if (5 < iTmpAttrCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }


        if (stRideAttrList.Length < iTmpAttrCnt)
        {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        for (int i = 0; i < iTmpAttrCnt; i++)
        {
            // Each node writes itself into the same buffer with the same cut version, so the
            // nested layout follows the same version rules.
            ret = stRideAttrList[i].pack(ref destBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

        ret = destBuf.writeInt32(iFight);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // This version gate is what keeps the bytes compatible with readers of older cut versions.
        // unpack uses the same test to decide whether the byte is present.
        if ((VERSION_bGrowthStarLevel <= cutVer))
        {
            ret = destBuf.writeUInt8(bGrowthStarLevel);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

        if ((VERSION_iCurXiLianProgress <= cutVer))
        {
            ret = destBuf.writeInt32(iCurXiLianProgress);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

        if ((VERSION_bHasOdd <= cutVer))
        {
            ret = destBuf.writeUInt8(bHasOdd);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

        return ret;
    }

    /// <summary>
    /// Unlike pack, this wrapper sets usedSize even when the read fails, so the caller can see how
    /// many bytes were consumed before the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf_ = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = unpack(ref srcBuf_, cutVer);
        usedSize = srcBuf_.getUsedSize();
        return ret;
    }

    /// <summary>
    /// Every length and count read from the buffer is checked before it is used to size an array or
    /// drive a loop, because the input comes from outside this object.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        ret = srcBuf.readUInt64(ref ullRideGID);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // This four-byte count is the value pack back-patched: the string bytes plus the
        // terminator.
        uint iSize1szRideName = 0;
        ret = srcBuf.readUInt32(ref iSize1szRideName);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // The claimed length must fit in the bytes still unread, otherwise the read would run past
        // the end of the input.
        if ((int)iSize1szRideName > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        // The array is reallocated only when the claimed length is larger than the current array
        // and no more than 48. With the constructor's 48-byte array, any length up to 48 reuses
        // the array, and 49 or more returns TOO_BIG.
        if ((int)iSize1szRideName > szRideName.GetLength(0))
        {
            if ((int)iSize1szRideName <= LENGTH_szRideName)
            {
                szRideName = new byte[iSize1szRideName];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

        }
        // A length of 0 is rejected, because even an empty name needs one terminator byte, and the
        // check below indexes length minus 1.
        if (1 > iSize1szRideName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        ret = srcBuf.readCString(ref szRideName, (int)iSize1szRideName);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // The counted region must end with a zero byte, so a string that runs to the end of its
        // count without a terminator is refused.
        if (0 != szRideName[(int)iSize1szRideName-1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // The count must also equal the scanned length plus 1, which rules out an embedded zero
        // byte. For example, count 4 with bytes "abc\0" passes (3+1=4), but "ab\0\0" fails
        // (2+1=3).
        int actual_lenszRideName = TdrTypeUtil.cstrlen(szRideName) + 1;

        if (iSize1szRideName != actual_lenszRideName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        ret = srcBuf.readUInt16(ref iRideID);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt8(ref bGender);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt8(ref bRideState);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref iBreedStartTime);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // The breeder name is read with the same length, terminator and consistency checks as the
        // ride name.
        uint iSize1szBreedRoleName = 0;
        ret = srcBuf.readUInt32(ref iSize1szBreedRoleName);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        if ((int)iSize1szBreedRoleName > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if ((int)iSize1szBreedRoleName > szBreedRoleName.GetLength(0))
        {
            if ((int)iSize1szBreedRoleName <= LENGTH_szBreedRoleName)
            {
                szBreedRoleName = new byte[iSize1szBreedRoleName];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

        }
        if (1 > iSize1szBreedRoleName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        ret = srcBuf.readCString(ref szBreedRoleName, (int)iSize1szBreedRoleName);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        if (0 != szBreedRoleName[(int)iSize1szBreedRoleName-1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        int actual_lenszBreedRoleName = TdrTypeUtil.cstrlen(szBreedRoleName) + 1;

        if (iSize1szBreedRoleName != actual_lenszBreedRoleName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        ret = srcBuf.readInt8(ref iBreedRideID);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt16(ref iNewRideID);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt16(ref iBornStrength);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt16(ref iBornAgility);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt16(ref iBornIntelligence);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt16(ref iBornSpirit);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt16(ref iBornPhysique);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref iRefineStrength);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref iRefineAgility);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref iRefineIntelligence);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref iRefineSpirit);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref iRefinePhysique);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt16(ref iStrengthAddition);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt16(ref iAgilityAddition);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt16(ref iIntelligenceAddition);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt16(ref iSpiritAddition);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt16(ref iPhysiqueAddition);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt8(ref iSkillCnt);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // The count is range-checked before it is used as a loop bound, so at most 10 bytes are
        // read into the list.
        if (10 < iSkillCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }


        // The list is grown only if it is shorter than the count. Entries at or past the count are
        // left as they were before this call.
        if (iSkillList.Length < iSkillCnt)
        {
            iSkillList = new byte[iSkillCnt];
        }
        for (int i = 0; i < iSkillCnt; i++)
        {
            ret = srcBuf.readUInt8(ref iSkillList[i]);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

        ret = srcBuf.readUInt8(ref iTmpAttrCnt);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        if (5 < iTmpAttrCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }


        // A replacement node array is sized to the count and filled with fresh nodes, so every
        // index the following loop touches is non-null.
        if (stRideAttrList.Length < iTmpAttrCnt)
        {
            stRideAttrList = new RideAttrNode[iTmpAttrCnt];
            for (int i = 0; i < iTmpAttrCnt; i++)
            {
                stRideAttrList[i] = new RideAttrNode();
            }
        }
        for (int i = 0; i < iTmpAttrCnt; i++)
        {
            ret = stRideAttrList[i].unpack(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

        ret = srcBuf.readInt32(ref iFight);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // When the version excludes a trailing field, the field is set to 0, so it does not keep a
        // value from an earlier read.
        if ((VERSION_bGrowthStarLevel <= cutVer))
        {
            ret = srcBuf.readUInt8(ref bGrowthStarLevel);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }
        else
        {
            bGrowthStarLevel = 0;
        }

        if ((VERSION_iCurXiLianProgress <= cutVer))
        {
            ret = srcBuf.readInt32(ref iCurXiLianProgress);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }
        else
        {
            iCurXiLianProgress = 0;
        }

        if ((VERSION_bHasOdd <= cutVer))
        {
            ret = srcBuf.readUInt8(ref bHasOdd);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }
        else
        {
            bHasOdd = 0;
        }

        return ret;
    }

    /// <summary>
    /// This wrapper has the same buffer checks as unpack, and it also sets usedSize whether or not
    /// the read succeeds.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf_ = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf_, cutVer);
        usedSize = srcBuf_.getUsedSize();
        return ret;
    }

    /// <summary>
    /// This reader expects a fixed-size layout without length prefixes, so its input is not
    /// interchangeable with pack's output.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // disableEndian is called on the caller's buffer before any field is read, and this method
        // does not call anything to reverse it.
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        ret = srcBuf.readUInt64(ref ullRideGID);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // Exactly 48 bytes are read for the name, with no count, terminator or length-consistency
        // check. Whatever those 48 bytes hold ends up in the field.
        int lenszRideName = (int)LENGTH_szRideName;
        if (szRideName.GetLength(0) < lenszRideName)
        {
            szRideName = new byte[LENGTH_szRideName];
        }

        ret = srcBuf.readCString(ref szRideName, lenszRideName);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt16(ref iRideID);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt8(ref bGender);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt8(ref bRideState);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref iBreedStartTime);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // The breeder name is likewise read as a raw 48-byte block.
        int lenszBreedRoleName = (int)LENGTH_szBreedRoleName;
        if (szBreedRoleName.GetLength(0) < lenszBreedRoleName)
        {
            szBreedRoleName = new byte[LENGTH_szBreedRoleName];
        }

        ret = srcBuf.readCString(ref szBreedRoleName, lenszBreedRoleName);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt8(ref iBreedRideID);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt16(ref iNewRideID);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt16(ref iBornStrength);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt16(ref iBornAgility);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt16(ref iBornIntelligence);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt16(ref iBornSpirit);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt16(ref iBornPhysique);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref iRefineStrength);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref iRefineAgility);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref iRefineIntelligence);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref iRefineSpirit);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref iRefinePhysique);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt16(ref iStrengthAddition);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt16(ref iAgilityAddition);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt16(ref iIntelligenceAddition);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt16(ref iSpiritAddition);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt16(ref iPhysiqueAddition);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // The skill count is read but is neither range-checked nor used to limit the read that
        // follows.
        ret = srcBuf.readUInt8(ref iSkillCnt);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // All 10 list bytes are always consumed, whatever the count says, because the fixed layout
        // stores the full list.
        int lenSkillList = 10;
        if (iSkillList.Length < lenSkillList)
        {
            iSkillList = new byte[lenSkillList];
        }
        for (int i = 0; i < lenSkillList; i++)
        {
            ret = srcBuf.readUInt8(ref iSkillList[i]);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

        ret = srcBuf.readUInt8(ref iTmpAttrCnt);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // All 5 nodes are always loaded, and iTmpAttrCnt does not limit them. Any shorter array is
        // replaced first so every slot exists.
        if (stRideAttrList.Length < 5)
        {
            stRideAttrList = new RideAttrNode[5];
            for (int i = 0; i < 5; i++)
            {
                stRideAttrList[i] = new RideAttrNode();
            }
        }
        for (int i = 0; i < 5; i++)
        {
            ret = stRideAttrList[i].load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

        ret = srcBuf.readInt32(ref iFight);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // The trailing fields use the same version gate and zero defaults as unpack.
        if ((VERSION_bGrowthStarLevel <= cutVer))
        {
            ret = srcBuf.readUInt8(ref bGrowthStarLevel);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }
        else
        {
            bGrowthStarLevel = 0;
        }

        if ((VERSION_iCurXiLianProgress <= cutVer))
        {
            ret = srcBuf.readInt32(ref iCurXiLianProgress);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }
        else
        {
            iCurXiLianProgress = 0;
        }

        if ((VERSION_bHasOdd <= cutVer))
        {
            ret = srcBuf.readUInt8(ref bHasOdd);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }
        else
        {
            bHasOdd = 0;
        }

        return ret;
    }


    /// <summary>
    /// The wrapper creates a fresh text buffer, and it returns whatever text was produced even when
    /// the dump stops early with an error.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf_ = new TdrVisualBuf();
        TdrError.ErrorType ret = visualize(ref destBuf_, indent, separator);
        buffer = destBuf_.getVisualBuf();
        return ret;
    }

    /// <summary>
    /// Fields are printed in layout order. The three trailing fields are always printed, because no
    /// cut version is involved here.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRideGID]", "{0:d}", ullRideGID);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRideName]", szRideName);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRideID]", "{0:d}", iRideID);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // The sbyte fields are shown as two-digit hex and the other numbers as decimal.
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", "0x{0:x2}", bGender);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRideState]", "0x{0:x2}", bRideState);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBreedStartTime]", "{0:d}", iBreedStartTime);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBreedRoleName]", szBreedRoleName);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBreedRideID]", "0x{0:x2}", iBreedRideID);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNewRideID]", "{0:d}", iNewRideID);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornStrength]", "{0:d}", iBornStrength);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornAgility]", "{0:d}", iBornAgility);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornIntelligence]", "{0:d}", iBornIntelligence);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornSpirit]", "{0:d}", iBornSpirit);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornPhysique]", "{0:d}", iBornPhysique);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRefineStrength]", "{0:d}", iRefineStrength);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRefineAgility]", "{0:d}", iRefineAgility);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRefineIntelligence]", "{0:d}", iRefineIntelligence);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRefineSpirit]", "{0:d}", iRefineSpirit);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRefinePhysique]", "{0:d}", iRefinePhysique);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStrengthAddition]", "{0:d}", iStrengthAddition);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAgilityAddition]", "{0:d}", iAgilityAddition);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIntelligenceAddition]", "{0:d}", iIntelligenceAddition);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSpiritAddition]", "{0:d}", iSpiritAddition);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysiqueAddition]", "{0:d}", iPhysiqueAddition);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillCnt]", "{0:d}", iSkillCnt);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // The count line is printed before this range check, so an oversized count leaves that
        // line in the output before the error is returned.
        if (10 < iSkillCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }


        ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[iSkillList]", (int)iSkillCnt);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // Each listed skill byte is printed in decimal followed by a space, and then one separator
        // closes the line.
        for (int i1 = 0; i1 < iSkillCnt; i1++)
        {
            ret = destBuf.sprintf("{0:d} ", iSkillList[i1]);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }
        ret = destBuf.sprintf("{0}", separator);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTmpAttrCnt]", "{0:d}", iTmpAttrCnt);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        if (5 < iTmpAttrCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }


        // Only the first iTmpAttrCnt nodes are printed, and a null slot is skipped without an
        // error.
        for (int i1 = 0; i1 < iTmpAttrCnt; i1++)
        {
            if (stRideAttrList[i1] != null)
            {
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRideAttrList]", i1, true);
                if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                // A negative indent is passed to the nested node unchanged, while a non-negative
                // indent is increased by one so the node's fields print one level deeper.
                if (0 > indent)
                {
                    ret = stRideAttrList[i1].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = stRideAttrList[i1].visualize(ref destBuf, indent + 1, separator);
                }
                if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFight]", "{0:d}", iFight);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGrowthStarLevel]", "0x{0:x2}", bGrowthStarLevel);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurXiLianProgress]", "{0:d}", iCurXiLianProgress);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHasOdd]", "0x{0:x2}", bHasOdd);
        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        return ret;
    }

    /// <summary>
    /// This overload checks the buffer length and the size, and then delegates.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf_ = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = getSizeInfo(srcBuf_, ref sizeInfo);
        return ret;
    }

    /// <summary>
    /// This method always returns the not-set error and never writes sizeInfo, so callers cannot
    /// get a size prefix for this record from it.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
