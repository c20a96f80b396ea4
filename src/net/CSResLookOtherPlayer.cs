/*
 * Converts a record of player, ride and assistant fields between these public fields, byte buffers
 * and readable text. pack and unpack use a variable-length layout: each string is preceded by a
 * 4-byte size, and each array is preceded by its count field, with only that many entries on the
 * wire. load reads a fixed layout instead, taking 48 bytes for every string and every slot of
 * every array no matter what the count fields say. Every path walks the fields in the same
 * declaration order, hands nested records to their own pack, unpack, load or visualize, and stops
 * at the first result that is not TDR_NO_ERROR. The constructor's allocations are what these paths
 * index into, and a path replaces an array only when it is shorter than needed.
 */
namespace net
{
    /// <summary>
    /// Implements IPackable, IUnpackable and tsf4g_csharp_interface, and all state lives in public
    /// mutable fields. Before pack, a caller has to keep each count field within its bound and no
    /// larger than the length of its array, because pack checks both and refuses the whole record
    /// otherwise. unpack and load overwrite fields in place as they read, so one instance can be
    /// reused across many buffers. Any data left from an earlier decode stays in array slots beyond
    /// the current count.
    /// </summary>
    public class CSResLookOtherPlayer : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates every string buffer at 48 bytes and every array at the capacity its count is
        /// checked against: 20 item details, 10 skill bytes, 10 ride item details, 64 assistant
        /// nodes, 2 suites and 4 potential attributes. Each element slot is filled with a new
        /// instance. pack, unpack and load call methods on these elements directly, so a null slot
        /// inside the range they walk would raise a NullReferenceException there. Only visualize
        /// checks for null and skips such a slot.
        /// </summary>
        public CSResLookOtherPlayer()
        {
            // new byte[48] is zero-filled in C#, so a fresh name has no text before its first zero
            // byte. pack writes such a name as a size prefix of 1 followed by a single zero
            // terminator byte.
            szRolename = new byte[48];
            szFamilyName = new byte[48];
            // Capacity 20 is the same bound that pack, unpack and visualize check iNum against. It
            // is also the fixed number of slots that load reads.
            astItemDetail = new CSItemDetail[20];
            for (int i = 0; i < 20; i++)
            {
                astItemDetail[i] = new CSItemDetail();
            }
            szRideName = new byte[48];
            // The skill list holds plain bytes, not element objects, so no fill loop is needed.
            // Its 10 bytes match the upper bound checked for iSkillCnt.
            iSkillList = new byte[10];
            // Ten ride item slots match the 10 checked for iRideEquipNum, and load reads exactly
            // these 10.
            astRideItemDetail = new CSItemDetail[10];
            for (int i = 0; i < 10; i++)
            {
                astRideItemDetail[i] = new CSItemDetail();
            }
            // Sixty-four assistant slots match the bound on iAssistantCnt. load reads all 64 of
            // them on every call, whatever iAssistantCnt says.
            astAssistantData = new CSLookAssistantNode[64];
            for (int i = 0; i < 64; i++)
            {
                astAssistantData[i] = new CSLookAssistantNode();
            }
            // Two suite slots match the bound of 2 on bSuiteNum.
            astMingJiangSuite = new MingJiangSuiteInfo[2];
            for (int i = 0; i < 2; i++)
            {
                astMingJiangSuite[i] = new MingJiangSuiteInfo();
            }
            // A single nested record with no count field. pack, unpack, load and visualize always
            // process it.
            stBreedAttr = new XueWenBreedAttr();
            szJieYiName = new byte[48];
            szMateRoleName = new byte[48];
            // Four potential-attribute slots match the bound of 4 on iRidePotentialCnt.
            astRidePotentialAttr = new CSRidePotentialAttr[4];
            for (int i = 0; i < 4; i++)
            {
                astRidePotentialAttr[i] = new CSRidePotentialAttr();
            }
        }

        /// <summary>
        /// Every codec method normalises its cutVer against these two values. A cutVer of 0, or any
        /// value above CURRVERSION, becomes CURRVERSION, and a value below BASEVERSION is refused.
        /// With both at 1, inputs 0, 1 and 7 all end up as 1. The normalised value is passed
        /// unchanged to every nested record.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// unpack uses each LENGTH_ value as the largest size prefix it accepts, terminator
        /// included. load uses it as the length to allocate when a buffer is too short. pack
        /// refuses a text length of 48 or more, which caps an encoded string at 47 text bytes plus
        /// the terminator. That gives a size of 48, matching this limit.
        /// </summary>
        public static readonly uint LENGTH_szRolename = 48;

        public static readonly uint LENGTH_szFamilyName = 48;

        public static readonly uint LENGTH_szRideName = 48;

        public static readonly uint LENGTH_szJieYiName = 48;

        public static readonly uint LENGTH_szMateRoleName = 48;

        public sbyte bAvatarNO;
        public sbyte bVIPLevel;
        public int iFightingPower;
        public byte bGender;
        public byte bCountryID;
        public ulong ullRoleID;
        /// <summary>
        /// Holds a zero-terminated byte string. pack sends only the bytes before the first zero, so
        /// anything after that zero in the 48-byte buffer never reaches the wire.
        /// </summary>
        public byte[] szRolename;
        public byte[] szFamilyName;
        public byte bLevel;
        public int iWeaponNO;
        public int iClothesNO;
        public byte bOnlineStat;
        /// <summary>
        /// Sets how many leading astItemDetail entries pack, unpack and visualize process. It must
        /// lie between 0 and 20, and pack also needs it to be no larger than astItemDetail.Length.
        /// load reads the value but always reads 20 entries.
        /// </summary>
        public int iNum;
        /// <summary>
        /// Only the first iNum entries count as live data for pack and visualize. After unpack,
        /// entries beyond iNum keep whatever they held before.
        /// </summary>
        public CSItemDetail[] astItemDetail;
        public int iStarSuiteID;
        public int iColorSuiteID;
        /// <summary>
        /// Stored and sent as an ordinary byte. No method here skips the ride fields that follow
        /// when this is zero, so they are always encoded.
        /// </summary>
        public byte bHasRide;
        public byte[] szRideName;
        public byte bRace;
        public ushort iRideNO;
        public byte iLimitLevel;
        public byte bRideGender;
        public byte bGeneration;
        public byte bColor;
        public short uSpeed;
        public int iBornStrength;
        public int iBornAgility;
        public int iBornIntelligence;
        public int iBornSpirit;
        public int iBornPhysique;
        public int iStrength;
        public int iAgility;
        public int iIntelligence;
        public int iSpirit;
        public int iPhysique;
        public short iStrengthAddition;
        public short iAgilityAddition;
        public short iIntelligenceAddition;
        public short iSpiritAddition;
        public short iPhysiqueAddition;
        /// <summary>
        /// Declared as a byte, so it cannot be negative, and only its upper bound of 10 is checked.
        /// </summary>
        public byte iSkillCnt;
        /// <summary>
        /// Only the first iSkillCnt bytes are written by pack or printed by visualize. load fills
        /// all 10 bytes.
        /// </summary>
        public byte[] iSkillList;
        public int iFight;
        public int iRideStarSuiteID;
        public int iRideColorSuiteID;
        /// <summary>
        /// Counts the entries of astRideItemDetail. In the wire order it is followed by
        /// iRideClothesNO before the ride items start, so this count and its array are not adjacent
        /// on the wire.
        /// </summary>
        public int iRideEquipNum;
        public int iRideClothesNO;
        public CSItemDetail[] astRideItemDetail;
        public int iMilitaryLevel;
        public int iCharacterType;
        /// <summary>
        /// A 16-bit signed count, written and read as Int16, with a valid range of 0 to 64.
        /// </summary>
        public short iAssistantCnt;
        public CSLookAssistantNode[] astAssistantData;
        public int iFightAssistantNo;
        public long llAssistantAddFightPower;
        /// <summary>
        /// A byte count of astMingJiangSuite entries. Because it is unsigned, only the upper bound
        /// of 2 is checked.
        /// </summary>
        public byte bSuiteNum;
        public MingJiangSuiteInfo[] astMingJiangSuite;
        public XueWenBreedAttr stBreedAttr;
        public byte[] szJieYiName;
        public byte bHasShenBing;
        public byte[] szMateRoleName;
        public byte bRideGrowthStarLevel;
        /// <summary>
        /// Counts astRidePotentialAttr entries, with a valid range of 0 to 4. It is the last count
        /// field in the layout.
        /// </summary>
        public int iRidePotentialCnt;
        public CSRidePotentialAttr[] astRidePotentialAttr;
        /// <summary>
        /// Reports success and changes nothing. The allocation every codec path depends on is done
        /// by the constructor, not here.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Checks the buffer arguments, wraps the first size bytes of buffer in a TdrWriteBuf and
        /// packs into it. buffer and usedSize are updated only when packing succeeds, so after a
        /// failure they still hold the caller's values. For example, size 100 with a 64-byte array
        /// returns TDR_ERR_INVALID_BUFFER_PARAMETER before anything is written.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize
            , uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0)
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // Only reached on success. buffer receives the writer's starting buffer, and
                // usedSize receives the number of bytes written, which is the encoded length of
                // the whole record.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }

        /// <summary>
        /// Writes every field in declaration order through destBuf, including nested records that
        /// advance the same writer. The order is the wire format that unpack reads back, so moving
        /// one write without the matching read breaks decoding. A failing write or check returns at
        /// once, leaving destBuf partly filled up to that field.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Example: a cutVer of 0 or 5 becomes CURRVERSION, which is 1, and a cutVer of 1 is
            // kept as it is.
            if (0 == cutVer || cutVer > CSResLookOtherPlayer.CURRVERSION)
            {
                cutVer = CSResLookOtherPlayer.CURRVERSION;
            }

            if (cutVer < CSResLookOtherPlayer.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Signed 8-bit value, the first byte of the encoded record.
            ret = destBuf.writeInt8(bAvatarNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt8(bVIPLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iFightingPower);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bGender);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bCountryID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The 64-bit role id is written as eight bytes.
            ret = destBuf.writeUInt64(ullRoleID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Each string follows the same five steps. Record the current offset, reserve 4 bytes
            // for the size, write the text, write a zero terminator, then go back and write the
            // byte count into the reserved spot. For "abc" the size slot receives 4, followed by
            // the bytes a, b, c and 0.
            int size_pos_szRolename;
            size_pos_szRolename = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            int usedSize_szRolename;
            usedSize_szRolename = destBuf.getUsedSize();
            // cstrlen gives the text length the string is encoded with. A length of 48 or more is
            // refused before any text is written, so the size prefix can never exceed the 48 that
            // unpack accepts.
            int length_szRolename = TdrTypeUtil.cstrlen(szRolename);
            if (length_szRolename >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(szRolename, length_szRolename);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The terminator is written separately from the text and is counted in the size
            // prefix. unpack depends on it, because it refuses a string whose last byte is not
            // zero.
            ret = destBuf.writeUInt8((byte)'\0');
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Counts only the bytes written after the reserved size slot, meaning the text plus
            // the terminator, not the 4-byte prefix itself. For "abc" that is 3 + 1 = 4.
            usedSize_szRolename = destBuf.getUsedSize() - usedSize_szRolename;
            // Writes the computed size into the 4 bytes reserved at size_pos_szRolename, finishing
            // the prefix for the text that already follows it.
            ret = destBuf.writeUInt32((uint)usedSize_szRolename, size_pos_szRolename);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The family name uses the same reserve, write text, write terminator and fill-in-size
            // sequence as szRolename, with the same 47-byte text limit.
            int size_pos_szFamilyName;
            size_pos_szFamilyName = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            int usedSize_szFamilyName;
            usedSize_szFamilyName = destBuf.getUsedSize();
            int length_szFamilyName = TdrTypeUtil.cstrlen(szFamilyName);
            if (length_szFamilyName >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(szFamilyName, length_szFamilyName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt8((byte)'\0');
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            usedSize_szFamilyName = destBuf.getUsedSize() - usedSize_szFamilyName;
            ret = destBuf.writeUInt32((uint)usedSize_szFamilyName, size_pos_szFamilyName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iWeaponNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iClothesNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bOnlineStat);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The count is written before it is range-checked. If a check below fails, the error
            // is returned with the count already in the buffer.
            ret = destBuf.writeInt32(iNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // A negative count has no meaning as an element count and is refused with
            // TDR_ERR_MINUS_REFER_VALUE.
            if (0 > iNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            // Counts above the capacity of 20 are refused even if astItemDetail has been replaced
            // by a longer array.
            if (20 < iNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Covers a caller that replaced astItemDetail with a shorter array. For example, iNum
            // 5 with a 3-element array returns TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing past
            // the end.
            if (astItemDetail.Length < iNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Only the leading iNum entries are encoded. With iNum 3, entries 0 to 2 go on the
            // wire and slots 3 to 19 are left out entirely.
            for (int i = 0; i < iNum; i++)
            {
                ret = astItemDetail[i].pack(ref destBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            ret = destBuf.writeInt32(iStarSuiteID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iColorSuiteID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bHasRide);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The ride name is written even when bHasRide is zero, using the same size-prefixed,
            // zero-terminated encoding as the other names.
            int size_pos_szRideName;
            size_pos_szRideName = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            int usedSize_szRideName;
            usedSize_szRideName = destBuf.getUsedSize();
            int length_szRideName = TdrTypeUtil.cstrlen(szRideName);
            if (length_szRideName >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(szRideName, length_szRideName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt8((byte)'\0');
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            usedSize_szRideName = destBuf.getUsedSize() - usedSize_szRideName;
            ret = destBuf.writeUInt32((uint)usedSize_szRideName, size_pos_szRideName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bRace);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // iRideNO is a ushort and takes 2 bytes.
            ret = destBuf.writeUInt16(iRideNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(iLimitLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bRideGender);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bGeneration);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bColor);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // uSpeed is a short and is written as a signed 16-bit value.
            ret = destBuf.writeInt16(uSpeed);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iBornStrength);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iBornAgility);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iBornIntelligence);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iBornSpirit);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iBornPhysique);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iStrength);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iAgility);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iIntelligence);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iSpirit);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iPhysique);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The five addition values are shorts and take 2 bytes each, unlike the 4-byte
            // attribute values written before them.
            ret = destBuf.writeInt16(iStrengthAddition);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt16(iAgilityAddition);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt16(iIntelligenceAddition);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt16(iSpiritAddition);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt16(iPhysiqueAddition);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The skill count goes on the wire as one byte, ahead of the skill bytes it describes.
            ret = destBuf.writeUInt8(iSkillCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Example: an iSkillCnt of 11 is refused with TDR_ERR_REFER_SURPASS_COUNT, after its
            // byte has already been written.
            if (10 < iSkillCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Refuses the record if iSkillList has been replaced by an array shorter than the
            // count.
            if (iSkillList.Length < iSkillCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Each skill is a single byte, so a count of 3 adds exactly 3 bytes after the count
            // byte.
            for (int i = 0; i < iSkillCnt; i++)
            {
                ret = destBuf.writeUInt8(iSkillList[i]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            ret = destBuf.writeInt32(iFight);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iRideStarSuiteID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iRideColorSuiteID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The ride item count is written here, but iRideClothesNO comes between it and the
            // ride items, and the count is only checked after both are written.
            ret = destBuf.writeInt32(iRideEquipNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iRideClothesNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Both 4-byte values are already in the buffer when these range checks run.
            if (0 > iRideEquipNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (10 < iRideEquipNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            if (astRideItemDetail.Length < iRideEquipNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Packs only the first iRideEquipNum ride item entries. Each nested pack advances the
            // same writer.
            for (int i = 0; i < iRideEquipNum; i++)
            {
                ret = astRideItemDetail[i].pack(ref destBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            ret = destBuf.writeInt32(iMilitaryLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iCharacterType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The assistant count is written as a 16-bit signed value, matching its short field.
            ret = destBuf.writeInt16(iAssistantCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > iAssistantCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (64 < iAssistantCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            if (astAssistantData.Length < iAssistantCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // With iAssistantCnt 0 no assistant data is written, and iFightAssistantNo follows the
            // count directly.
            for (int i = 0; i < iAssistantCnt; i++)
            {
                ret = astAssistantData[i].pack(ref destBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            ret = destBuf.writeInt32(iFightAssistantNo);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // An 8-bit-per-byte, 64-bit signed value taking 8 bytes.
            ret = destBuf.writeInt64(llAssistantAddFightPower);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bSuiteNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The suite count is a byte, so only the upper bound of 2 needs checking.
            if (2 < bSuiteNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            if (astMingJiangSuite.Length < bSuiteNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            for (int i = 0; i < bSuiteNum; i++)
            {
                ret = astMingJiangSuite[i].pack(ref destBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            // The breed attributes are always packed, since there is no count or flag in front of
            // them.
            ret = stBreedAttr.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // This name uses the same size-prefixed string encoding, written after the nested
            // breed record.
            int size_pos_szJieYiName;
            size_pos_szJieYiName = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            int usedSize_szJieYiName;
            usedSize_szJieYiName = destBuf.getUsedSize();
            int length_szJieYiName = TdrTypeUtil.cstrlen(szJieYiName);
            if (length_szJieYiName >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(szJieYiName, length_szJieYiName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt8((byte)'\0');
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            usedSize_szJieYiName = destBuf.getUsedSize() - usedSize_szJieYiName;
            ret = destBuf.writeUInt32((uint)usedSize_szJieYiName, size_pos_szJieYiName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bHasShenBing);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The last string in the record, encoded in the same way as the others.
            int size_pos_szMateRoleName;
            size_pos_szMateRoleName = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            int usedSize_szMateRoleName;
            usedSize_szMateRoleName = destBuf.getUsedSize();
            int length_szMateRoleName = TdrTypeUtil.cstrlen(szMateRoleName);
            if (length_szMateRoleName >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(szMateRoleName, length_szMateRoleName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt8((byte)'\0');
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            usedSize_szMateRoleName = destBuf.getUsedSize() - usedSize_szMateRoleName;
            ret = destBuf.writeUInt32((uint)usedSize_szMateRoleName, size_pos_szMateRoleName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bRideGrowthStarLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The final count, written before its range checks in the same way as the earlier
            // counts.
            ret = destBuf.writeInt32(iRidePotentialCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > iRidePotentialCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (4 < iRidePotentialCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            if (astRidePotentialAttr.Length < iRidePotentialCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // The final array. After this loop the encoded record is complete.
            for (int i = 0; i < iRidePotentialCnt; i++)
            {
                ret = astRidePotentialAttr[i].pack(ref destBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            // Reaching this line means every write and check succeeded, so ret holds TDR_NO_ERROR.
            return ret;
        }

        /// <summary>
        /// Checks the buffer arguments, reads through a TdrReadBuf limited to size bytes, and sets
        /// usedSize from the reader whether or not decoding succeeded. After a failure, usedSize
        /// therefore shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Reads the fields in the same order pack writes them, storing each value straight into
        /// its field. A failure part way through leaves the fields before the failing one holding
        /// new values and the fields after it holding their old ones. The same normalised cutVer is
        /// passed to every nested unpack.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > CSResLookOtherPlayer.CURRVERSION)
            {
                cutVer = CSResLookOtherPlayer.CURRVERSION;
            }

            if (cutVer < CSResLookOtherPlayer.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Values are assigned as they are read, so there is no step that rolls fields back
            // after a later error.
            ret = srcBuf.readInt8(ref bAvatarNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt8(ref bVIPLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iFightingPower);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bGender);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bCountryID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt64(ref ullRoleID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Each string is read in five steps. Read the 4-byte size, check that many bytes
            // remain in the buffer, make sure the array is large enough, read the bytes, then
            // check that the last byte is the terminator and that no zero appears earlier.
            uint size_szRolename = 0;

            ret = srcBuf.readUInt32(ref size_szRolename);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // A size larger than the unread bytes is refused before any text is read. For example,
            // a prefix of 40 with 10 bytes left returns TDR_ERR_SHORT_BUF_FOR_READ.
            if (size_szRolename > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // The array is only replaced when the size exceeds its current length, and then by an
            // array of exactly that size. The constructor allocates 48 bytes, so this branch only
            // runs when the field was earlier set to a shorter array. A size of 60 is refused with
            // TDR_ERR_STR_LEN_TOO_BIG.
            if (size_szRolename > szRolename.GetLength(0))
            {
                if (size_szRolename <= CSResLookOtherPlayer.LENGTH_szRolename)
                {
                    szRolename = new byte[size_szRolename];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            // A size of 0 passes the checks above but cannot hold even the terminator, so it is
            // refused with TDR_ERR_STR_LEN_TOO_SMALL before anything is read.
            if (1 > size_szRolename)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            // Reads exactly size bytes into the start of szRolename. Any bytes after that position
            // keep their earlier contents, and the terminator check that follows keeps them out of
            // the string.
            ret = srcBuf.readCString(ref szRolename, (int)size_szRolename);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The byte at size - 1 must be zero. For example, the 4 bytes a, b, c, d with size 4
            // return TDR_ERR_STR_LEN_CONFLICT.
            if (szRolename[size_szRolename - 1] != (byte)'\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Refuses a zero inside the string. For bytes a, 0, c, 0 with size 4, cstrlen gives 1,
            // so 1 + 1 = 2, which does not equal 4, and the result is TDR_ERR_STR_LEN_CONFLICT.
            int length_szRolename = TdrTypeUtil.cstrlen(szRolename) + 1;
            if (size_szRolename != length_szRolename)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The family name is decoded with the same size, space, growth, terminator and
            // embedded-zero checks as szRolename.
            uint size_szFamilyName = 0;

            ret = srcBuf.readUInt32(ref size_szFamilyName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (size_szFamilyName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if (size_szFamilyName > szFamilyName.GetLength(0))
            {
                if (size_szFamilyName <= CSResLookOtherPlayer.LENGTH_szFamilyName)
                {
                    szFamilyName = new byte[size_szFamilyName];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            if (1 > size_szFamilyName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szFamilyName, (int)size_szFamilyName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (szFamilyName[size_szFamilyName - 1] != (byte)'\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int length_szFamilyName = TdrTypeUtil.cstrlen(szFamilyName) + 1;
            if (size_szFamilyName != length_szFamilyName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            ret = srcBuf.readUInt8(ref bLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iWeaponNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iClothesNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bOnlineStat);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // iNum takes the value read from the buffer before its range is checked. If a check
            // below refuses it, the field keeps that refused value.
            ret = srcBuf.readInt32(ref iNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > iNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (20 < iNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Grows astItemDetail to exactly iNum fresh elements only when it is too short.
            // Otherwise the existing elements are reused and overwritten in place, and slots
            // beyond iNum keep what they held before.
            if (astItemDetail.Length < iNum)
            {
                astItemDetail = new CSItemDetail[iNum];
                for (int i = 0; i < iNum; i++)
                {
                    astItemDetail[i] = new CSItemDetail();
                }
            }

            // Each nested unpack consumes its own bytes from srcBuf, so the next field starts
            // right after the last item read.
            for (int i = 0; i < iNum; i++)
            {
                ret = astItemDetail[i].unpack(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            ret = srcBuf.readInt32(ref iStarSuiteID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iColorSuiteID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bHasRide);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The ride name is decoded in the same way as the other strings, whatever the value of
            // bHasRide just read.
            uint size_szRideName = 0;

            ret = srcBuf.readUInt32(ref size_szRideName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (size_szRideName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if (size_szRideName > szRideName.GetLength(0))
            {
                if (size_szRideName <= CSResLookOtherPlayer.LENGTH_szRideName)
                {
                    szRideName = new byte[size_szRideName];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            if (1 > size_szRideName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szRideName, (int)size_szRideName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (szRideName[size_szRideName - 1] != (byte)'\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int length_szRideName = TdrTypeUtil.cstrlen(szRideName) + 1;
            if (size_szRideName != length_szRideName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            ret = srcBuf.readUInt8(ref bRace);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref iRideNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref iLimitLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bRideGender);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bGeneration);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bColor);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref uSpeed);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBornStrength);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBornAgility);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBornIntelligence);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBornSpirit);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBornPhysique);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iStrength);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iAgility);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIntelligence);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iSpirit);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iPhysique);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iStrengthAddition);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iAgilityAddition);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iIntelligenceAddition);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iSpiritAddition);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iPhysiqueAddition);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The skill count is read as one unsigned byte, so the only range check left is the
            // upper bound of 10.
            ret = srcBuf.readUInt8(ref iSkillCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (10 < iSkillCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Grows the skill list to exactly iSkillCnt bytes when it is shorter. With the 10-byte
            // array from the constructor this never triggers, because the count has already been
            // capped at 10.
            if (iSkillList.Length < iSkillCnt)
            {
                iSkillList = new byte[iSkillCnt];
            }

            // Reads each skill byte straight into its array slot. Bytes after iSkillCnt keep their
            // earlier values.
            for (int i = 0; i < iSkillCnt; i++)
            {
                ret = srcBuf.readUInt8(ref iSkillList[i]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            ret = srcBuf.readInt32(ref iFight);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iRideStarSuiteID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iRideColorSuiteID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // As in pack, iRideClothesNO is read between this count and its range checks, so the
            // count value is stored before it is validated.
            ret = srcBuf.readInt32(ref iRideEquipNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iRideClothesNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > iRideEquipNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (10 < iRideEquipNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Reallocates to exactly iRideEquipNum ride item elements only when the current array
            // is shorter. Otherwise the existing elements are reused.
            if (astRideItemDetail.Length < iRideEquipNum)
            {
                astRideItemDetail = new CSItemDetail[iRideEquipNum];
                for (int i = 0; i < iRideEquipNum; i++)
                {
                    astRideItemDetail[i] = new CSItemDetail();
                }
            }

            for (int i = 0; i < iRideEquipNum; i++)
            {
                ret = astRideItemDetail[i].unpack(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            ret = srcBuf.readInt32(ref iMilitaryLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iCharacterType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Read as a 16-bit signed value. Negative values are possible on the wire and are
            // refused just below.
            ret = srcBuf.readInt16(ref iAssistantCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > iAssistantCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (64 < iAssistantCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Same grow-only-if-short rule as the other arrays, producing exactly iAssistantCnt
            // new nodes.
            if (astAssistantData.Length < iAssistantCnt)
            {
                astAssistantData = new CSLookAssistantNode[iAssistantCnt];
                for (int i = 0; i < iAssistantCnt; i++)
                {
                    astAssistantData[i] = new CSLookAssistantNode();
                }
            }

            for (int i = 0; i < iAssistantCnt; i++)
            {
                ret = astAssistantData[i].unpack(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            ret = srcBuf.readInt32(ref iFightAssistantNo);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt64(ref llAssistantAddFightPower);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // One-byte suite count, bounded at 2.
            ret = srcBuf.readUInt8(ref bSuiteNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (2 < bSuiteNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Grows the suite array to bSuiteNum entries only when the current array is shorter.
            if (astMingJiangSuite.Length < bSuiteNum)
            {
                astMingJiangSuite = new MingJiangSuiteInfo[bSuiteNum];
                for (int i = 0; i < bSuiteNum; i++)
                {
                    astMingJiangSuite[i] = new MingJiangSuiteInfo();
                }
            }

            for (int i = 0; i < bSuiteNum; i++)
            {
                ret = astMingJiangSuite[i].unpack(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            // The breed record is always decoded next, with no count in front of it.
            ret = stBreedAttr.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Same string checks as szRolename, applied to szJieYiName.
            uint size_szJieYiName = 0;

            ret = srcBuf.readUInt32(ref size_szJieYiName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (size_szJieYiName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if (size_szJieYiName > szJieYiName.GetLength(0))
            {
                if (size_szJieYiName <= CSResLookOtherPlayer.LENGTH_szJieYiName)
                {
                    szJieYiName = new byte[size_szJieYiName];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            if (1 > size_szJieYiName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szJieYiName, (int)size_szJieYiName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (szJieYiName[size_szJieYiName - 1] != (byte)'\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int length_szJieYiName = TdrTypeUtil.cstrlen(szJieYiName) + 1;
            if (size_szJieYiName != length_szJieYiName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            ret = srcBuf.readUInt8(ref bHasShenBing);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The last string, decoded with the same checks.
            uint size_szMateRoleName = 0;

            ret = srcBuf.readUInt32(ref size_szMateRoleName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (size_szMateRoleName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if (size_szMateRoleName > szMateRoleName.GetLength(0))
            {
                if (size_szMateRoleName <= CSResLookOtherPlayer.LENGTH_szMateRoleName)
                {
                    szMateRoleName = new byte[size_szMateRoleName];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            if (1 > size_szMateRoleName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szMateRoleName, (int)size_szMateRoleName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (szMateRoleName[size_szMateRoleName - 1] != (byte)'\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int length_szMateRoleName = TdrTypeUtil.cstrlen(szMateRoleName) + 1;
            if (size_szMateRoleName != length_szMateRoleName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            ret = srcBuf.readUInt8(ref bRideGrowthStarLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iRidePotentialCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > iRidePotentialCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (4 < iRidePotentialCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Grows to iRidePotentialCnt elements only if the array is shorter. The loop below
            // then decodes the final part of the record.
            if (astRidePotentialAttr.Length < iRidePotentialCnt)
            {
                astRidePotentialAttr = new CSRidePotentialAttr[iRidePotentialCnt];
                for (int i = 0; i < iRidePotentialCnt; i++)
                {
                    astRidePotentialAttr[i] = new CSRidePotentialAttr();
                }
            }

            for (int i = 0; i < iRidePotentialCnt; i++)
            {
                ret = astRidePotentialAttr[i].unpack(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            // At this point every field has been read and validated, and ret is TDR_NO_ERROR.
            return ret;
        }

        /// <summary>
        /// Same argument checks and reader setup as the unpack wrapper. usedSize is reported after
        /// both success and failure.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Reads the fixed layout. Strings are always 48 raw bytes, and every array is read at full
        /// capacity: 20 item details, 10 skill bytes, 10 ride item details, 64 assistant nodes, 2
        /// suites and 4 potential attributes. Count fields are read as plain values and do not
        /// limit any loop. No size prefix, terminator or range check is applied.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called on srcBuf before any value is read. The nested load calls below take the same
            // srcBuf, so they read through it in this state.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > CSResLookOtherPlayer.CURRVERSION)
            {
                cutVer = CSResLookOtherPlayer.CURRVERSION;
            }

            if (cutVer < CSResLookOtherPlayer.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readInt8(ref bAvatarNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt8(ref bVIPLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iFightingPower);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bGender);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bCountryID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt64(ref ullRoleID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Reads exactly 48 bytes whatever they contain. If an earlier unpack left szRolename
            // shorter, for example 4 bytes long, it is replaced by a new 48-byte array first so
            // that the read fits.
            int count_szRolename = 48;
            if (szRolename.GetLength(0) < count_szRolename)
            {
                szRolename = new byte[(long)LENGTH_szRolename];
            }

            ret = srcBuf.readCString(ref szRolename, count_szRolename);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            int count_szFamilyName = 48;
            if (szFamilyName.GetLength(0) < count_szFamilyName)
            {
                szFamilyName = new byte[(long)LENGTH_szFamilyName];
            }

            ret = srcBuf.readCString(ref szFamilyName, count_szFamilyName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iWeaponNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iClothesNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bOnlineStat);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // iNum is stored as read but is not checked against 0 or 20. The loop below reads all
            // 20 item slots regardless.
            ret = srcBuf.readInt32(ref iNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Rebuilds the item array at the full 20 entries whenever an earlier unpack left it
            // shorter, because load reads every slot.
            int count_astItemDetail = 20;
            if (astItemDetail.Length < count_astItemDetail)
            {
                astItemDetail = new CSItemDetail[20];
                for (int i = 0; i < 20; i++)
                {
                    astItemDetail[i] = new CSItemDetail();
                }
            }

            // Each of the 20 slots consumes its own fixed-size load, so item data for unused slots
            // is still part of the layout.
            for (int i = 0; i < 20; i++)
            {
                ret = astItemDetail[i].load(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            ret = srcBuf.readInt32(ref iStarSuiteID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iColorSuiteID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bHasRide);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The ride name takes a full 48-byte slot, like the other strings in this layout.
            int count_szRideName = 48;
            if (szRideName.GetLength(0) < count_szRideName)
            {
                szRideName = new byte[(long)LENGTH_szRideName];
            }

            ret = srcBuf.readCString(ref szRideName, count_szRideName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bRace);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref iRideNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref iLimitLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bRideGender);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bGeneration);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bColor);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref uSpeed);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBornStrength);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBornAgility);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBornIntelligence);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBornSpirit);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBornPhysique);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iStrength);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iAgility);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIntelligence);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iSpirit);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iPhysique);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iStrengthAddition);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iAgilityAddition);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iIntelligenceAddition);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iSpiritAddition);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iPhysiqueAddition);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref iSkillCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The skill list is restored to 10 bytes if it is shorter, because all 10 bytes are
            // read whatever iSkillCnt holds.
            int count_iSkillList = 10;
            if (iSkillList.Length < count_iSkillList)
            {
                iSkillList = new byte[10];
            }

            for (int i = 0; i < 10; i++)
            {
                ret = srcBuf.readUInt8(ref iSkillList[i]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            ret = srcBuf.readInt32(ref iFight);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iRideStarSuiteID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iRideColorSuiteID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iRideEquipNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iRideClothesNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The ride item array is restored to 10 elements when an earlier unpack left it
            // shorter.
            int count_astRideItemDetail = 10;
            if (astRideItemDetail.Length < count_astRideItemDetail)
            {
                astRideItemDetail = new CSItemDetail[10];
                for (int i = 0; i < 10; i++)
                {
                    astRideItemDetail[i] = new CSItemDetail();
                }
            }

            for (int i = 0; i < 10; i++)
            {
                ret = astRideItemDetail[i].load(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            ret = srcBuf.readInt32(ref iMilitaryLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iCharacterType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iAssistantCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // All 64 assistant slots must exist because the loop below loads every one of them,
            // whatever iAssistantCnt says.
            int count_astAssistantData = 64;
            if (astAssistantData.Length < count_astAssistantData)
            {
                astAssistantData = new CSLookAssistantNode[64];
                for (int i = 0; i < 64; i++)
                {
                    astAssistantData[i] = new CSLookAssistantNode();
                }
            }

            for (int i = 0; i < 64; i++)
            {
                ret = astAssistantData[i].load(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            ret = srcBuf.readInt32(ref iFightAssistantNo);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt64(ref llAssistantAddFightPower);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bSuiteNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Both suite slots are loaded regardless of bSuiteNum.
            int count_astMingJiangSuite = 2;
            if (astMingJiangSuite.Length < count_astMingJiangSuite)
            {
                astMingJiangSuite = new MingJiangSuiteInfo[2];
                for (int i = 0; i < 2; i++)
                {
                    astMingJiangSuite[i] = new MingJiangSuiteInfo();
                }
            }

            for (int i = 0; i < 2; i++)
            {
                ret = astMingJiangSuite[i].load(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            // The breed record is loaded once, in the same position it has in the other layouts.
            ret = stBreedAttr.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // szJieYiName gets the same fixed 48-byte read, with reallocation only when the array
            // is shorter.
            int count_szJieYiName = 48;
            if (szJieYiName.GetLength(0) < count_szJieYiName)
            {
                szJieYiName = new byte[(long)LENGTH_szJieYiName];
            }

            ret = srcBuf.readCString(ref szJieYiName, count_szJieYiName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bHasShenBing);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // szMateRoleName gets the same fixed 48-byte read.
            int count_szMateRoleName = 48;
            if (szMateRoleName.GetLength(0) < count_szMateRoleName)
            {
                szMateRoleName = new byte[(long)LENGTH_szMateRoleName];
            }

            ret = srcBuf.readCString(ref szMateRoleName, count_szMateRoleName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bRideGrowthStarLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iRidePotentialCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // All four potential-attribute slots are loaded, completing the fixed layout.
            int count_astRidePotentialAttr = 4;
            if (astRidePotentialAttr.Length < count_astRidePotentialAttr)
            {
                astRidePotentialAttr = new CSRidePotentialAttr[4];
                for (int i = 0; i < 4; i++)
                {
                    astRidePotentialAttr[i] = new CSRidePotentialAttr();
                }
            }

            for (int i = 0; i < 4; i++)
            {
                ret = astRidePotentialAttr[i].load(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            return ret;
        }

        /// <summary>
        /// Renders the record into a new TdrVisualBuf and hands back its text. buffer receives the
        /// text produced so far even when rendering stopped early with an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Prints one labelled entry per field in the same order as the wire layout, using hex for
        /// some byte fields and decimal for the rest. Nested records get a header line followed by
        /// their own output. Each count is range-checked before its entries are printed, so a count
        /// outside its bound ends the output right after the count line.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // "0x{0:x2}" prints two hex digits, so a bAvatarNO of 5 appears as 0x05 and a value of
            // -1 appears as 0xff.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAvatarNO]", "0x{0:x2}", bAvatarNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bVIPLevel]", "0x{0:x2}", bVIPLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFightingPower]", "{0:d}", iFightingPower);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", "{0:d}", bGender);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "{0:d}", bCountryID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Strings are handed to printString as raw byte arrays, with no size prefix involved.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRolename]", szRolename);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFamilyName]", szFamilyName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevel]", "{0:d}", bLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWeaponNO]", "{0:d}", iWeaponNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iClothesNO]", "{0:d}", iClothesNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOnlineStat]", "{0:d}", bOnlineStat);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNum]", "{0:d}", iNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The count has already been printed when these checks run. An out-of-range iNum
            // therefore leaves its line in the output and then returns an error.
            if (0 > iNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (20 < iNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }


            // Null elements are skipped without printing an index header. Each printed element
            // gets a header carrying its index i, followed by the element's own fields.
            for (int i = 0; i < iNum; i++)
            {
                if (null == astItemDetail[i])
                {
                    continue;
                }

                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItemDetail]", i, true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // A negative indent is passed down unchanged, while a non-negative one grows by
                // one for nested records. For example, an indent of 2 becomes 3, and -1 stays -1.
                if (0 > indent)
                {
                    ret = astItemDetail[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = astItemDetail[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStarSuiteID]", "{0:d}", iStarSuiteID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iColorSuiteID]", "{0:d}", iColorSuiteID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHasRide]", "{0:d}", bHasRide);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRideName]", szRideName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRace]", "{0:d}", bRace);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRideNO]", "{0:d}", iRideNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // iLimitLevel is one of the bytes printed in hex, so 16 appears as 0x10.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLimitLevel]", "0x{0:x2}", iLimitLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRideGender]", "{0:d}", bRideGender);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGeneration]", "{0:d}", bGeneration);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bColor]", "{0:d}", bColor);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[uSpeed]", "{0:d}", uSpeed);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornStrength]", "{0:d}", iBornStrength);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornAgility]", "{0:d}", iBornAgility);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornIntelligence]", "{0:d}", iBornIntelligence);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornSpirit]", "{0:d}", iBornSpirit);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornPhysique]", "{0:d}", iBornPhysique);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStrength]", "{0:d}", iStrength);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAgility]", "{0:d}", iAgility);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIntelligence]", "{0:d}", iIntelligence);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSpirit]", "{0:d}", iSpirit);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysique]", "{0:d}", iPhysique);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStrengthAddition]", "{0:d}", iStrengthAddition);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAgilityAddition]", "{0:d}", iAgilityAddition);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIntelligenceAddition]", "{0:d}", iIntelligenceAddition);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSpiritAddition]", "{0:d}", iSpiritAddition);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysiqueAddition]", "{0:d}", iPhysiqueAddition);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillCnt]", "{0:d}", iSkillCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (10 < iSkillCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Prints the array header with the count. The loop below then appends each skill
            // followed by a space, and a separator ends the line. For skills 4 and 7 the line ends
            // in "4 7 " followed by the separator.
            ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[iSkillList]", (int)iSkillCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            for (int i = 0; i < iSkillCnt; i++)
            {
                ret = destBuf.sprintf("{0:d} ", iSkillList[i]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            // Ends the skill list with the separator, because the individual values were written
            // with sprintf and not through printVariable.
            ret = destBuf.sprintf("{0}", separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFight]", "{0:d}", iFight);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRideStarSuiteID]", "{0:d}", iRideStarSuiteID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRideColorSuiteID]", "{0:d}", iRideColorSuiteID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRideEquipNum]", "{0:d}", iRideEquipNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRideClothesNO]", "{0:d}", iRideClothesNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Same pattern as iNum: print the count, check its range, then print up to
            // iRideEquipNum non-null ride items.
            if (0 > iRideEquipNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (10 < iRideEquipNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }


            for (int i = 0; i < iRideEquipNum; i++)
            {
                if (null == astRideItemDetail[i])
                {
                    continue;
                }

                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRideItemDetail]", i, true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                if (0 > indent)
                {
                    ret = astRideItemDetail[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = astRideItemDetail[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMilitaryLevel]", "{0:d}", iMilitaryLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterType]", "{0:d}", iCharacterType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAssistantCnt]", "{0:d}", iAssistantCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Assistant entries are printed only for counts between 0 and 64, and null slots are
            // skipped.
            if (0 > iAssistantCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (64 < iAssistantCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }


            for (int i = 0; i < iAssistantCnt; i++)
            {
                if (null == astAssistantData[i])
                {
                    continue;
                }

                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAssistantData]", i, true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                if (0 > indent)
                {
                    ret = astAssistantData[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = astAssistantData[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFightAssistantNo]", "{0:d}", iFightAssistantNo);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llAssistantAddFightPower]", "{0:d}", llAssistantAddFightPower);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSuiteNum]", "{0:d}", bSuiteNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Only the upper bound is checked here, since bSuiteNum is an unsigned byte.
            if (2 < bSuiteNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }


            for (int i = 0; i < bSuiteNum; i++)
            {
                if (null == astMingJiangSuite[i])
                {
                    continue;
                }

                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMingJiangSuite]", i, true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                if (0 > indent)
                {
                    ret = astMingJiangSuite[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = astMingJiangSuite[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            // The breed record gets a header without an index, because it is a single nested
            // record rather than an array element.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBreedAttr]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > indent)
            {
                ret = stBreedAttr.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = stBreedAttr.visualize(ref destBuf, indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szJieYiName]", szJieYiName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHasShenBing]", "{0:d}", bHasShenBing);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMateRoleName]", szMateRoleName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // bRideGrowthStarLevel is printed as two hex digits.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRideGrowthStarLevel]", "0x{0:x2}", bRideGrowthStarLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRidePotentialCnt]", "{0:d}", iRidePotentialCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > iRidePotentialCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (4 < iRidePotentialCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }


            // The last array printed. Null slots within iRidePotentialCnt are skipped.
            for (int i = 0; i < iRidePotentialCnt; i++)
            {
                if (null == astRidePotentialAttr[i])
                {
                    continue;
                }

                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRidePotentialAttr]", i, true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                if (0 > indent)
                {
                    ret = astRidePotentialAttr[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = astRidePotentialAttr[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            // Reaching here means every entry was printed without an error.
            return ret;
        }

        /// <summary>
        /// Checks that the buffer is non-empty and that size fits within it, then forwards to the
        /// reader overload. That overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is
        /// never changed by either call.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading from srcBuf, leaving sizeInfo as
        /// the caller passed it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
