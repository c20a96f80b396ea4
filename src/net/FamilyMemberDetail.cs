/*
 * Serializes one member record with a field-by-field binary layout, reads it back, and renders it
 * as indented text. pack and unpack share one wire layout: strings carry a 4-byte length prefix,
 * and the readiness array writes only iCityCount entries. load reads a different layout, with
 * fixed-width strings and all 64 readiness entries. Every path writes or reads fields in
 * declaration order, stopping at the first non-success TdrError code. A cutVer argument decides
 * which of the later fields take part. The same cutVer must be used on both ends, or every field
 * after the first gated one is read at the wrong offset.
 */
namespace net
{
/// <summary>
/// The instance fields are the whole state; each serialization method reads or overwrites them in
/// place, so one instance should not be packed and unpacked at the same time.
/// </summary>
public class FamilyMemberDetail : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public ulong ullAccountUID;
    	/// <summary>
    	/// Holds a zero-terminated byte string. The constructor allocates LENGTH_szOpenID bytes,
    	/// and pack accepts at most 127 content bytes so the terminator still fits.
    	/// </summary>
    	public byte[] szOpenID;
	public ulong ullRoleID;
    	/// <summary>
    	/// Same layout as szOpenID with a 48-byte capacity, so pack accepts at most 47 content
    	/// bytes.
    	/// </summary>
    	public byte[] szRoleName;
	public byte bGender;
	public int iLevel;
	public byte bOfficialPos;
	public int iAppointPosTime;
	public int iSalary;
	public int iContribution;
	public int iDailyActivePoint;
	public int iAssignTreasury;
	public byte bJob;
	public int iFightPower;
	public int iLastLoginTime;
	public int iLastLogoutTime;
	public short wTodayLoginTimes;
	public int iJoinTime;
	public byte bWaterCnt;
	public int iWaterTime;
	/// <summary>
	/// Nested records are packed, unpacked and loaded through their own methods with the same
	/// cutVer, so their bytes sit inline at this position in the stream.
	/// </summary>
	public FamilyMemberTaoNiInfo stTaoNiInfo;
	public int iBiaojuScore;
	public int iRankTime;
	public FamilyMemberTengSheInfo stTengSheInfo;
	public FamilyMemberBreedHorseInfo stBreedHorseInfo;
	public int iLastGetTreasuryTime;
	public FamilyMemberPlantTreeInfo stPlantTreeInfo;
	public FamilyMemberHelpStarData stHelpStarData;
	public int iCharacterType;
	public byte bTaiChgOfficialPos;
	public FamilyMemberElephantInfo stElephantInfo;
	public FamilyMemberTitleInfo stFamilyTitleInfo;
	public byte bBackflowFlag;
	public byte bDeposeTaiChgReason;
	public int iYuanZhengBeautyNO;
	public byte bHasEnterYuanZheng;
	public int iYuanZhengCurStep;
	public ulong ullAtkPoint;
	/// <summary>
	/// Number of leading stCityReadinessData entries that pack, unpack and visualize use. Those
	/// methods reject values below 0 or above 64.
	/// </summary>
	public int iCityCount;
	/// <summary>
	/// Fixed-capacity array of 64 entries. Only the first iCityCount are meaningful for pack,
	/// unpack and visualize, while load always reads all 64.
	/// </summary>
	public RoleSgzReadinessData[] stCityReadinessData;

	/// <summary>
	/// Pre-allocates every buffer, nested record and all 64 array slots, so the read paths can fill
	/// them in place without null checks.
	/// </summary>
	public FamilyMemberDetail()
	{
	        this.szOpenID = new byte[128];
	        this.szRoleName = new byte[48];
		this.stTaoNiInfo = new FamilyMemberTaoNiInfo();
		this.stTengSheInfo = new FamilyMemberTengSheInfo();
		this.stBreedHorseInfo = new FamilyMemberBreedHorseInfo();
		this.stPlantTreeInfo = new FamilyMemberPlantTreeInfo();
		this.stHelpStarData = new FamilyMemberHelpStarData();
		this.stElephantInfo = new FamilyMemberElephantInfo();
		this.stFamilyTitleInfo = new FamilyMemberTitleInfo();
// 64 matches the upper bound that pack, unpack and visualize enforce on iCityCount, so any legal
// count fits without reallocation.
this.stCityReadinessData = new RoleSgzReadinessData[(64)];
for (int i=0;i<64;i++){this.stCityReadinessData[i]=new RoleSgzReadinessData();}
	}

	/// <summary>
	/// CURRVERSION is the highest layout version this class knows. A cutVer of 0, or one above 28,
	/// is treated as 28 by every pack, unpack and load call.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 28;
        /// <summary>
        /// Each VERSION_ constant is the lowest cutVer at which its field is on the wire. With
        /// cutVer 14, the fields gated at 8 and 14 are included, and those gated at 22 and 28 are
        /// skipped.
        /// </summary>
        public static readonly uint VERSION_bTaiChgOfficialPos = 8;
        public static readonly uint VERSION_stElephantInfo = 8;
        public static readonly uint VERSION_stFamilyTitleInfo = 14;
        public static readonly uint VERSION_bBackflowFlag = 14;
        public static readonly uint VERSION_bDeposeTaiChgReason = 14;
        public static readonly uint VERSION_iYuanZhengBeautyNO = 22;
        public static readonly uint VERSION_bHasEnterYuanZheng = 22;
        public static readonly uint VERSION_iYuanZhengCurStep = 22;
        public static readonly uint VERSION_ullAtkPoint = 28;
        public static readonly uint VERSION_iCityCount = 28;
        public static readonly uint VERSION_stCityReadinessData = 28;

        /// <summary>
        /// Capacity limits for the two strings, including the terminating zero byte. unpack uses
        /// them to refuse or size incoming strings.
        /// </summary>
        public static readonly uint LENGTH_szOpenID = 128;
        public static readonly uint LENGTH_szRoleName = 48;

	/// <summary>
	/// Returns success without touching any field. The read paths call construct on nested records
	/// whose version is above cutVer.
	/// </summary>
	public TdrError.ErrorType construct()
	{
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
	        return iRet;
	}

/// <summary>
/// Wraps a raw array in a TdrWriteBuf limited to size bytes. It rejects a null or empty array, or a
/// size larger than the array, before any writing happens.
/// </summary>
public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    
    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

    // The ref overload does the actual field-by-field writing.
    TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

    if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
    {
      // buffer and usedSize are updated only on success, so on failure the caller's usedSize keeps
      // its prior value. buffer is reassigned from the write buffer, so callers should use the
      // returned reference.
      buffer = destBuf.getBeginPtr();
      usedSize = destBuf.getUsedSize();
    }
	
    return iRet;
}

    /// <summary>
    /// Appends the record to destBuf in declaration order, returning the first error from any write
    /// or nested pack. Bytes already written before an error stay in the buffer.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
	TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
	// Normalizes cutVer so that 0 means "current". A request newer than this class can handle is
	// clamped to CURRVERSION rather than rejected.
	if (0 == cutVer || CURRVERSION < cutVer)
	{
		cutVer = CURRVERSION;
	}

	if (BASEVERSION > cutVer)
	{
           return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}
	iRet = destBuf.writeUInt64(ullAccountUID);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	{
		// Remembers the offset of the 4-byte length prefix, then reserves it so the string can be
		// written first and the prefix patched afterward.
		int iCurUsedSize = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		{
		int iPackSize = destBuf.getUsedSize();
		// cstrlen gives the content length. The check below requires it to be under 128 so the
		// content plus one terminator byte fits the field capacity.
		int iCount = TdrTypeUtil.cstrlen(szOpenID);
		if (iCount >= 128)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		else
		{
			iRet = destBuf.writeCString(szOpenID, iCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// An explicit zero terminator follows the content. The prefix therefore counts it: for
			// "abc" the content is 3 bytes and the prefix becomes 4.
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		// The difference between the used size now and the used size just after the reservation
		// gives the string's byte count. writeUInt32 with an offset stores it back into the
		// reserved slot.
		iPackSize = destBuf.getUsedSize() - iPackSize;
		iRet = destBuf.writeUInt32((uint)iPackSize,iCurUsedSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		}
	}
	iRet = destBuf.writeUInt64(ullRoleID);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	{
		int iCurUsedSize = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		{
		int iPackSize = destBuf.getUsedSize();
		// Same prefix-and-terminator scheme as szOpenID, with a limit of 47 content bytes.
		int iCount = TdrTypeUtil.cstrlen(szRoleName);
		if (iCount >= 48)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		else
		{
			iRet = destBuf.writeCString(szRoleName, iCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		iPackSize = destBuf.getUsedSize() - iPackSize;
		iRet = destBuf.writeUInt32((uint)iPackSize,iCurUsedSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		}
	}
	// Scalars are written at their declared widths: byte fields as 1 byte, short as 2, int as 4,
	// and ulong as 8. The read paths must use the same widths in the same order.
	iRet = destBuf.writeUInt8(bGender);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = destBuf.writeInt32(iLevel);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = destBuf.writeUInt8(bOfficialPos);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = destBuf.writeInt32(iAppointPosTime);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = destBuf.writeInt32(iSalary);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = destBuf.writeInt32(iContribution);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = destBuf.writeInt32(iDailyActivePoint);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = destBuf.writeInt32(iAssignTreasury);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = destBuf.writeUInt8(bJob);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = destBuf.writeInt32(iFightPower);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = destBuf.writeInt32(iLastLoginTime);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = destBuf.writeInt32(iLastLogoutTime);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = destBuf.writeInt16(wTodayLoginTimes);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = destBuf.writeInt32(iJoinTime);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = destBuf.writeUInt8(bWaterCnt);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = destBuf.writeInt32(iWaterTime);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	// The nested record receives the same cutVer, so its own version-gated fields follow the same
	// cut.
	iRet = stTaoNiInfo.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = destBuf.writeInt32(iBiaojuScore);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = destBuf.writeInt32(iRankTime);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = stTengSheInfo.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = stBreedHorseInfo.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = destBuf.writeInt32(iLastGetTreasuryTime);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = stPlantTreeInfo.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = stHelpStarData.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = destBuf.writeInt32(iCharacterType);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
// Fields from here on are written only when cutVer reaches their VERSION_ constant. Lowering
// cutVer drops trailing fields, so an older reader sees exactly the layout it expects.
if (VERSION_bTaiChgOfficialPos <= cutVer)
{
	iRet = destBuf.writeUInt8(bTaiChgOfficialPos);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}}
if (VERSION_stElephantInfo <= cutVer)
{
	iRet = stElephantInfo.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}}
if (VERSION_stFamilyTitleInfo <= cutVer)
{
	iRet = stFamilyTitleInfo.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}}
if (VERSION_bBackflowFlag <= cutVer)
{
	iRet = destBuf.writeUInt8(bBackflowFlag);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}}
if (VERSION_bDeposeTaiChgReason <= cutVer)
{
	iRet = destBuf.writeUInt8(bDeposeTaiChgReason);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}}
if (VERSION_iYuanZhengBeautyNO <= cutVer)
{
	iRet = destBuf.writeInt32(iYuanZhengBeautyNO);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}}
if (VERSION_bHasEnterYuanZheng <= cutVer)
{
	iRet = destBuf.writeUInt8(bHasEnterYuanZheng);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}}
if (VERSION_iYuanZhengCurStep <= cutVer)
{
	iRet = destBuf.writeInt32(iYuanZhengCurStep);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}}
// ullAtkPoint, iCityCount and the readiness array all need cutVer 28. At any lower cutVer none of
// them are written.
if (VERSION_ullAtkPoint <= cutVer)
{
	iRet = destBuf.writeUInt64(ullAtkPoint);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}}
if (VERSION_iCityCount <= cutVer)
{
	iRet = destBuf.writeInt32(iCityCount);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}}
// iCityCount must lie in 0..64 and must not exceed the array's actual length before any entry is
// written.
if (VERSION_stCityReadinessData <= cutVer)
{
	if (0 > iCityCount)
	{
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE; 
	}

	if (64 < iCityCount)
	{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
	}

	if (stCityReadinessData.Length < iCityCount)
	{
		return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT; 
	}

	// Only the first iCityCount entries are packed. With iCityCount 3, entries 0 to 2 are written
	// and the remaining slots never reach the stream.
	for (int i=0; i<iCityCount; i++){
	iRet = stCityReadinessData[i].pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}}
}
	// On success iRet still holds TDR_NO_ERROR from the last write.
	return iRet;
    }


/// <summary>
/// Reads from a TdrReadBuf limited to size bytes, after the same buffer checks as pack.
/// </summary>
public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

    TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

    // usedSize is set even when unpack fails, and then reflects how far reading got.
    usedSize = srcBuf.getUsedSize();
	
    return iRet;    
}

    /// <summary>
    /// Reverses pack. It fills fields in place and returns the first error. Fields read before a
    /// failure keep their new values, and later fields keep whatever they held before.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
	TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
	// Same cutVer normalization as pack, so a cutVer of 0 on both sides selects the same layout.
	if (0 == cutVer || CURRVERSION < cutVer)
	{
		cutVer = CURRVERSION;
	}

	if (BASEVERSION > cutVer)
	{
           return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}
	iRet = srcBuf.readUInt64(ref ullAccountUID);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	{
		// Reads the length prefix written by pack, which counts the terminator.
		uint uiStrSize = 0;
		iRet = srcBuf.readUInt32(ref uiStrSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Rejects a prefix larger than the unread remainder of the buffer before any bytes are
		// copied.
		if ((int)uiStrSize > srcBuf.getLeftSize())
		{
		    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		// A prefix above the current array size replaces the array with one of exactly that size,
		// as long as the prefix stays within LENGTH_szOpenID. A prefix of 200 fails with
		// TDR_ERR_STR_LEN_TOO_BIG.
		if (uiStrSize > szOpenID.GetLength(0))
		{
			if (uiStrSize <= LENGTH_szOpenID)
			{
				szOpenID = new byte[uiStrSize];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		// A zero prefix is refused, because a valid string always contains at least its
		// terminator.
		if (1 > uiStrSize)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szOpenID, (int)uiStrSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The last byte inside the prefix must be the terminator. uiStrSize-1 is in range because
		// the zero case was rejected above.
		if (szOpenID[uiStrSize-1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// cstrlen plus one must equal the prefix, so the first terminator is also the last byte.
		// With prefix 4, "abc\0" gives 3+1=4 and passes, while "a\0c\0" gives 1+1=2 and fails with
		// TDR_ERR_STR_LEN_CONFLICT.
		int iCount = TdrTypeUtil.cstrlen(szOpenID) + 1;
		if (uiStrSize != iCount)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
	}

	iRet = srcBuf.readUInt64(ref ullRoleID);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	{
		// Same length checks as szOpenID, bounded by LENGTH_szRoleName.
		uint uiStrSize = 0;
		iRet = srcBuf.readUInt32(ref uiStrSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		if ((int)uiStrSize > srcBuf.getLeftSize())
		{
		    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		if (uiStrSize > szRoleName.GetLength(0))
		{
			if (uiStrSize <= LENGTH_szRoleName)
			{
				szRoleName = new byte[uiStrSize];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		if (1 > uiStrSize)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szRoleName, (int)uiStrSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		if (szRoleName[uiStrSize-1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		int iCount = TdrTypeUtil.cstrlen(szRoleName) + 1;
		if (uiStrSize != iCount)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
	}

	iRet = srcBuf.readUInt8(ref bGender);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iLevel);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readUInt8(ref bOfficialPos);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iAppointPosTime);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iSalary);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iContribution);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iDailyActivePoint);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iAssignTreasury);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readUInt8(ref bJob);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iFightPower);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iLastLoginTime);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iLastLogoutTime);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt16(ref wTodayLoginTimes);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iJoinTime);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readUInt8(ref bWaterCnt);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iWaterTime);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	// Nested records unpack themselves with the same cutVer, consuming their own bytes at this
	// position.
	iRet = stTaoNiInfo.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iBiaojuScore);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iRankTime);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = stTengSheInfo.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = stBreedHorseInfo.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iLastGetTreasuryTime);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = stPlantTreeInfo.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = stHelpStarData.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iCharacterType);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
// Each gated field is read only if pack would have written it. Otherwise it is reset to 0, or
// construct is called on it, so no value from an earlier use of this object survives.
if (VERSION_bTaiChgOfficialPos <= cutVer)
{
	iRet = srcBuf.readUInt8(ref bTaiChgOfficialPos);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}} else { 
        bTaiChgOfficialPos = 0;
}

if (VERSION_stElephantInfo <= cutVer)
{
	iRet = stElephantInfo.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}} else { 
        // A nested record that is absent at this cutVer is reset through construct instead of
        // being read.
        iRet = stElephantInfo.construct();
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
}

if (VERSION_stFamilyTitleInfo <= cutVer)
{
	iRet = stFamilyTitleInfo.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}} else { 
        iRet = stFamilyTitleInfo.construct();
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
}

if (VERSION_bBackflowFlag <= cutVer)
{
	iRet = srcBuf.readUInt8(ref bBackflowFlag);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}} else { 
        bBackflowFlag = 0;
}

if (VERSION_bDeposeTaiChgReason <= cutVer)
{
	iRet = srcBuf.readUInt8(ref bDeposeTaiChgReason);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}} else { 
        bDeposeTaiChgReason = 0;
}

if (VERSION_iYuanZhengBeautyNO <= cutVer)
{
	iRet = srcBuf.readInt32(ref iYuanZhengBeautyNO);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}} else { 
        iYuanZhengBeautyNO = 0;
}

if (VERSION_bHasEnterYuanZheng <= cutVer)
{
	iRet = srcBuf.readUInt8(ref bHasEnterYuanZheng);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}} else { 
        bHasEnterYuanZheng = 0;
}

if (VERSION_iYuanZhengCurStep <= cutVer)
{
	iRet = srcBuf.readInt32(ref iYuanZhengCurStep);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}} else { 
        iYuanZhengCurStep = 0;
}

if (VERSION_ullAtkPoint <= cutVer)
{
	iRet = srcBuf.readUInt64(ref ullAtkPoint);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}} else { 
        ullAtkPoint = 0;
}

// iCityCount is read before the array because it decides how many entries follow. Below cutVer 28
// it becomes 0.
if (VERSION_iCityCount <= cutVer)
{
	iRet = srcBuf.readInt32(ref iCityCount);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}} else { 
        iCityCount = 0;
}

// The count read from the stream is range-checked before it is used as a loop bound or an array
// size.
if (VERSION_stCityReadinessData <= cutVer)
{
	if (0 > iCityCount)
	{
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE; 
	}

	if (64 < iCityCount)
	{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
	}

	// The array is replaced only when it is too short. The new array has exactly iCityCount slots,
	// each freshly constructed, so unpack can then fill it in place.
	if (stCityReadinessData.Length < iCityCount)
	{
		stCityReadinessData = new RoleSgzReadinessData[iCityCount];
for (int i=0;i<iCityCount;i++){stCityReadinessData[i]=new RoleSgzReadinessData();}
 	}

	// Reads exactly iCityCount entries, which mirrors pack.
	for (int i=0; i<iCityCount; i++){
	iRet = stCityReadinessData[i].unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}}
} else {
	// This branch runs only when cutVer is below 28. The gate above has then already set
	// iCityCount to 0, so the checks pass and the loop does nothing.
	if (0 > iCityCount)
	{
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE; 
	}

	if (64 < iCityCount)
	{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
	}

	for (int i = 0;i<iCityCount;i++){
	iRet = stCityReadinessData[i].construct();
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}}
}
	return iRet;
    }


/// <summary>
/// Same buffer checks and usedSize reporting as the unpack wrapper, but it goes through the
/// fixed-layout load overload.
/// </summary>
public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
	
    return iRet;
}

    /// <summary>
    /// Reads the fixed-layout form. Strings are read at full capacity with no prefix, and all 64
    /// readiness entries are read whatever iCityCount says. Data written by pack cannot be read
    /// with load.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // disableEndian is called on the source buffer before any read; the pack and unpack paths
        // do not call it.
        srcBuf.disableEndian();
	TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
	if (0 == cutVer || CURRVERSION < cutVer)
	{
		cutVer = CURRVERSION;
	}

	if (BASEVERSION > cutVer)
	{
           return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}
	iRet = srcBuf.readUInt64(ref ullAccountUID);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	// Reads exactly 128 bytes for szOpenID, growing the array to capacity first if it was shrunk.
	// No terminator check is done here, unlike unpack.
	int iStrSize = 128;
	if (szOpenID.GetLength(0) < iStrSize)
	{
		szOpenID = new byte[LENGTH_szOpenID];
	}
	iRet = srcBuf.readCString(ref szOpenID, iStrSize);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readUInt64(ref ullRoleID);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	// szRoleName is read the same way with its 48-byte width.
	iStrSize = 48;
	if (szRoleName.GetLength(0) < iStrSize)
	{
		szRoleName = new byte[LENGTH_szRoleName];
	}
	iRet = srcBuf.readCString(ref szRoleName, iStrSize);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readUInt8(ref bGender);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iLevel);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readUInt8(ref bOfficialPos);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iAppointPosTime);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iSalary);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iContribution);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iDailyActivePoint);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iAssignTreasury);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readUInt8(ref bJob);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iFightPower);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iLastLoginTime);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iLastLogoutTime);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt16(ref wTodayLoginTimes);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iJoinTime);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readUInt8(ref bWaterCnt);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iWaterTime);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	// Nested records also use their load form, so the whole tree follows the fixed layout.
	iRet = stTaoNiInfo.load(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iBiaojuScore);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iRankTime);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = stTengSheInfo.load(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = stBreedHorseInfo.load(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iLastGetTreasuryTime);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = stPlantTreeInfo.load(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = stHelpStarData.load(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	iRet = srcBuf.readInt32(ref iCharacterType);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
// Same version gating and zero or construct defaults as unpack, applied to the fixed layout.
if (VERSION_bTaiChgOfficialPos <= cutVer)
{
	iRet = srcBuf.readUInt8(ref bTaiChgOfficialPos);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}} else { 
        bTaiChgOfficialPos = 0;
}

if (VERSION_stElephantInfo <= cutVer)
{
	iRet = stElephantInfo.load(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}} else { 
        iRet = stElephantInfo.construct();
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
}

if (VERSION_stFamilyTitleInfo <= cutVer)
{
	iRet = stFamilyTitleInfo.load(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}} else { 
        iRet = stFamilyTitleInfo.construct();
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
}

if (VERSION_bBackflowFlag <= cutVer)
{
	iRet = srcBuf.readUInt8(ref bBackflowFlag);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}} else { 
        bBackflowFlag = 0;
}

if (VERSION_bDeposeTaiChgReason <= cutVer)
{
	iRet = srcBuf.readUInt8(ref bDeposeTaiChgReason);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}} else { 
        bDeposeTaiChgReason = 0;
}

if (VERSION_iYuanZhengBeautyNO <= cutVer)
{
	iRet = srcBuf.readInt32(ref iYuanZhengBeautyNO);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}} else { 
        iYuanZhengBeautyNO = 0;
}

if (VERSION_bHasEnterYuanZheng <= cutVer)
{
	iRet = srcBuf.readUInt8(ref bHasEnterYuanZheng);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}} else { 
        bHasEnterYuanZheng = 0;
}

if (VERSION_iYuanZhengCurStep <= cutVer)
{
	iRet = srcBuf.readInt32(ref iYuanZhengCurStep);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}} else { 
        iYuanZhengCurStep = 0;
}

if (VERSION_ullAtkPoint <= cutVer)
{
	iRet = srcBuf.readUInt64(ref ullAtkPoint);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}} else { 
        ullAtkPoint = 0;
}

if (VERSION_iCityCount <= cutVer)
{
	iRet = srcBuf.readInt32(ref iCityCount);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}} else { 
        iCityCount = 0;
}

// In the fixed layout the array always occupies 64 entries on the wire, independent of the
// iCityCount just read.
if (VERSION_stCityReadinessData <= cutVer)
{
	// The array is grown to the full 64 if it is shorter, because the loop below indexes all 64
	// slots.
	if (stCityReadinessData.Length < 64)
	{
		stCityReadinessData = new RoleSgzReadinessData[64];
for (int i=0;i<64;i++){stCityReadinessData[i]=new RoleSgzReadinessData();}
 	}

	for (int i=0; i<64; i++){
	iRet = stCityReadinessData[i].load(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}}
} else {
	// Below cutVer 28 every one of the 64 slots is reset through construct instead of read.
	for (int i = 0;i<64;i++){
	iRet = stCityReadinessData[i].construct();
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}}
}
	return iRet;
    }


    /// <summary>
    /// Renders the record through a fresh TdrVisualBuf and returns its text even when an error
    /// stops rendering partway.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
    
        return iRet;
    }

    /// <summary>
    /// Prints every field, whatever version it was introduced in, each tagged by its bracketed
    /// name. Scalars are formatted as decimal, and strings go through printString.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
	TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[ullAccountUID]","{0:d}",ullAccountUID);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printString(ref destBuf,indent, separator, "[szOpenID]", szOpenID);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[ullRoleID]","{0:d}",ullRoleID);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printString(ref destBuf,indent, separator, "[szRoleName]", szRoleName);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bGender]","{0:d}",bGender);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iLevel]","{0:d}",iLevel);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bOfficialPos]","{0:d}",bOfficialPos);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iAppointPosTime]","{0:d}",iAppointPosTime);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iSalary]","{0:d}",iSalary);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iContribution]","{0:d}",iContribution);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iDailyActivePoint]","{0:d}",iDailyActivePoint);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iAssignTreasury]","{0:d}",iAssignTreasury);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bJob]","{0:d}",bJob);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iFightPower]","{0:d}",iFightPower);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iLastLoginTime]","{0:d}",iLastLoginTime);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iLastLogoutTime]","{0:d}",iLastLogoutTime);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[wTodayLoginTimes]","{0:d}",wTodayLoginTimes);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iJoinTime]","{0:d}",iJoinTime);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bWaterCnt]","{0:d}",bWaterCnt);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iWaterTime]","{0:d}",iWaterTime);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

        // A nested record prints a header line first, then its own fields one level deeper.
        iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[stTaoNiInfo]", true);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }
             
        // A negative indent is passed through unchanged instead of being incremented, so nested
        // output keeps that same negative indent.
        if (0 > indent)
        {
            iRet = stTaoNiInfo.visualize(ref destBuf, indent,separator);
        }
        else
        {
            iRet = stTaoNiInfo.visualize(ref destBuf, indent + 1,separator);
        }

    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iBiaojuScore]","{0:d}",iBiaojuScore);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iRankTime]","{0:d}",iRankTime);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

        iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[stTengSheInfo]", true);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }
             
        if (0 > indent)
        {
            iRet = stTengSheInfo.visualize(ref destBuf, indent,separator);
        }
        else
        {
            iRet = stTengSheInfo.visualize(ref destBuf, indent + 1,separator);
        }

    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

        iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[stBreedHorseInfo]", true);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }
             
        if (0 > indent)
        {
            iRet = stBreedHorseInfo.visualize(ref destBuf, indent,separator);
        }
        else
        {
            iRet = stBreedHorseInfo.visualize(ref destBuf, indent + 1,separator);
        }

    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iLastGetTreasuryTime]","{0:d}",iLastGetTreasuryTime);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

        iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[stPlantTreeInfo]", true);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }
             
        if (0 > indent)
        {
            iRet = stPlantTreeInfo.visualize(ref destBuf, indent,separator);
        }
        else
        {
            iRet = stPlantTreeInfo.visualize(ref destBuf, indent + 1,separator);
        }

    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

        iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[stHelpStarData]", true);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }
             
        if (0 > indent)
        {
            iRet = stHelpStarData.visualize(ref destBuf, indent,separator);
        }
        else
        {
            iRet = stHelpStarData.visualize(ref destBuf, indent + 1,separator);
        }

    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iCharacterType]","{0:d}",iCharacterType);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bTaiChgOfficialPos]","{0:d}",bTaiChgOfficialPos);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

        iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[stElephantInfo]", true);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }
             
        if (0 > indent)
        {
            iRet = stElephantInfo.visualize(ref destBuf, indent,separator);
        }
        else
        {
            iRet = stElephantInfo.visualize(ref destBuf, indent + 1,separator);
        }

    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

        iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[stFamilyTitleInfo]", true);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }
             
        if (0 > indent)
        {
            iRet = stFamilyTitleInfo.visualize(ref destBuf, indent,separator);
        }
        else
        {
            iRet = stFamilyTitleInfo.visualize(ref destBuf, indent + 1,separator);
        }

    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bBackflowFlag]","{0:d}",bBackflowFlag);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bDeposeTaiChgReason]","{0:d}",bDeposeTaiChgReason);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iYuanZhengBeautyNO]","{0:d}",iYuanZhengBeautyNO);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bHasEnterYuanZheng]","{0:d}",bHasEnterYuanZheng);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iYuanZhengCurStep]","{0:d}",iYuanZhengCurStep);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[ullAtkPoint]","{0:d}",ullAtkPoint);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }

    iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iCityCount]","{0:d}",iCityCount);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }
	// Applies the same 0..64 bounds as pack before iterating. An out-of-range count stops
	// rendering with an error after iCityCount has already been printed.
	if (0 > iCityCount)
	{
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE; 
	}

	if (64 < iCityCount)
	{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
	}

	for (int i=0; i<iCityCount; i++){
	// Null slots are skipped without output, so printed indices can have gaps.
	if (null == stCityReadinessData[i])
	{
		continue;
	}

        // The header line carries the index i, so each printed entry can be matched to its array
        // position.
        iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[stCityReadinessData]", i, true);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }
             
        if (0 > indent)
        {
            iRet = stCityReadinessData[i].visualize(ref destBuf, indent,separator);
        }
        else
        {
            iRet = stCityReadinessData[i].visualize(ref destBuf, indent + 1,separator);
        }

    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }}

	return iRet;
    }



    /// <summary>
    /// Wraps the array in a TdrReadBuf of size bytes after checking that the array is non-empty and
    /// that size does not exceed it.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
	if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}

	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

	return iRet;
    }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
	return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}

}
