/*
 * Holds one 3v3 battle team record and converts it between fields and bytes in two layouts. pack
 * and unpack use a versioned layout with a length-prefixed name, while load reads a fixed-width
 * layout with a 48-byte name and all three member slots. Each layout handles the scalar fields in
 * one fixed order, then the DBBattle3v3TeamMemberDetail records, then the five nested battle-data
 * structs, each present only when the cut version reaches its VERSION_ constant. Every step
 * returns a TdrError code, and the first failing code ends the call, leaving whatever was already
 * written or assigned in place. visualize renders the same fields as indented text, and
 * getSizeInfo always reports an error.
 */
namespace net
{
public class tbBattle3v3Team:IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// Preallocates every reference field so the other methods can index and call into them at
	/// once: a 48-byte name buffer, three member slots each holding its own object, and one
	/// instance of each nested struct.
	/// </summary>
	public tbBattle3v3Team() 
	{
		szTeamName = new byte[48];
		astMemberDetailList = new  DBBattle3v3TeamMemberDetail[3];
		for (int i = 0 ; i < 3; i++)
		{
			astMemberDetailList[i] = new DBBattle3v3TeamMemberDetail();
		}
		stNormalBattleData = new  BattleTeamBattleData();
		stKnockOutBattleData = new  BattleTeamBattleData();
		stKuaFuNormalBattleData = new  BattleTeamBattleData();
		stKuaFuKnockOutBattleData = new  BattleTeamBattleData();
		stGeneralBattleTeamData = new  GeneralBattleTeamData();
	}
	public ulong ullBattleTeamGID;
	public byte bCountryID;
	/// <summary>
	/// Zero-terminated name bytes. pack accepts at most 47 bytes before the first zero, and unpack
	/// may replace the array with one sized to the incoming length.
	/// </summary>
	public byte[] szTeamName;
	public int iCreateTime;
	public ulong ullLeaderRoleID;
	public int iLastCleanTime;
	public int iDailyApplyCount;
	public int iLastMatchTime;
	/// <summary>
	/// Number of leading astMemberDetailList entries that pack, unpack and visualize use; those
	/// three reject values below 0 or above 3, while load reads it unchecked and always reads three
	/// members.
	/// </summary>
	public short iMemberCnt;
	public int iLastUseTime;
	/// <summary>
	/// Starts with 3 slots; unpack replaces it with an array of exactly iMemberCnt slots only when
	/// the current one is shorter than that count.
	/// </summary>
	public DBBattle3v3TeamMemberDetail[] astMemberDetailList;
	public BattleTeamBattleData stNormalBattleData;
	public BattleTeamBattleData stKnockOutBattleData;
	public BattleTeamBattleData stKuaFuNormalBattleData;
	public BattleTeamBattleData stKuaFuKnockOutBattleData;
	public GeneralBattleTeamData stGeneralBattleTeamData;

	public static readonly uint BASEVERSION = 1;
	/// <summary>
	/// Valid cut versions run from BASEVERSION to CURRVERSION; pack, unpack and load turn 0, or
	/// anything above 22, into 22 before using it.
	/// </summary>
	public static readonly uint CURRVERSION = 22;
	/// <summary>
	/// A nested struct is written or read only when the cut version is at least its constant, so
	/// cutVer 10 includes the two structs at 8 but skips the three at 22.
	/// </summary>
	public static readonly uint VERSION_stNormalBattleData = 8;
	public static readonly uint VERSION_stKnockOutBattleData = 8;
	public static readonly uint VERSION_stKuaFuNormalBattleData = 22;
	public static readonly uint VERSION_stKuaFuKnockOutBattleData = 22;
	public static readonly uint VERSION_stGeneralBattleTeamData = 22;


	/// <summary>
	/// Capacity of szTeamName including its terminator; unpack refuses longer strings, and load
	/// always reads exactly this many bytes.
	/// </summary>
	public static readonly uint LENGTH_szTeamName = 48;

    /** @retval 0 success
    * @retval errno failure
    */
	public TdrError.ErrorType construct()
	{
		// Leaves every field as it is and reports success; unpack and load call the same-named
		// method on nested structs that the cut version leaves out.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;

	}

    /** @retval 0 success
    * @retval errno failure
    */
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array, before anything is
		// written.
		if ((null == buffer) 
		    ||(0 == buffer.GetLength(0)) 
		    ||(size > buffer.GetLength(0))) 
		{ 
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
		} 
     
		TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.pack(ref hostBuf, cutVer);
		// buffer and usedSize are updated only on success, so on failure usedSize keeps the
		// caller's value.
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet )
		{
			buffer = hostBuf.getBeginPtr();
			usedSize = hostBuf.getUsedSize();
		}
		return iRet;
	}
    /** @retval 0 success
    * @retval errno failure
    */
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 means latest: with 0 or 30 the rest of the method runs as if 22 had been
		// passed.
		if ((cutVer == 0) || (CURRVERSION < cutVer))
		{ 
			cutVer = CURRVERSION; 
		} 
		if (BASEVERSION > cutVer) 
		{ 
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
		} 
		// The order of writes here must match unpack's reads one for one: ullBattleTeamGID as 8
		// bytes, bCountryID as 1, then the length-prefixed name.
		iRet = destBuf.writeUInt64(ullBattleTeamGID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8(bCountryID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// Four bytes are reserved for the string length ahead of the text, and their position is
		// kept so the real length can be patched in after the bytes are written.
		int iStrLenRuinonCtrlPos = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		int iStrLenRuinonDataPos = destBuf.getUsedSize();
		// cstrlen counts bytes up to the first zero; a count of 48 leaves no room for the
		// terminator inside the 48-byte capacity, so it is refused.
		int iSourStrLen = TdrTypeUtil.cstrlen(szTeamName);
		if (iSourStrLen >= 48)	
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szTeamName,iSourStrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The terminator is written separately because writeCString is given only the counted
		// bytes.
		iRet = destBuf.writeUInt8((byte)0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		     return iRet;
		}
		// The length covers the text plus its terminator: name abc gives iSourStrLen 3, four bytes
		// written, and 4 patched into the reserved slot.
		int iStrLen = destBuf.getUsedSize() - iStrLenRuinonDataPos;
		iRet = destBuf.writeUInt32((uint)iStrLen, iStrLenRuinonCtrlPos);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(iCreateTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt64(ullLeaderRoleID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(iLastCleanTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(iDailyApplyCount);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(iLastMatchTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt16(iMemberCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(iLastUseTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// The count is checked only after the scalar fields, iMemberCnt included, are already in
		// destBuf, so a bad count fails with those bytes written.
		if (0 > iMemberCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (3 < iMemberCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Guards against an array that was replaced with fewer slots than iMemberCnt.
		if (astMemberDetailList.Length < iMemberCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		// Only the first iMemberCnt members are written; unpack reads that same count back from
		// the iMemberCnt field above to know how many follow.
		for (int i = 0 ; i < iMemberCnt; i++)
		{
			iRet = astMemberDetailList[i].pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		// Nested structs are written in declaration order with no marker for skipped ones, so a
		// reader must use the same effective cut version for the bytes to line up.
		if (VERSION_stNormalBattleData <= cutVer) 
	  	{ 
			iRet = stNormalBattleData.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		if (VERSION_stKnockOutBattleData <= cutVer) 
	  	{ 
			iRet = stKnockOutBattleData.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		if (VERSION_stKuaFuNormalBattleData <= cutVer) 
	  	{ 
			iRet = stKuaFuNormalBattleData.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		if (VERSION_stKuaFuKnockOutBattleData <= cutVer) 
	  	{ 
			iRet = stKuaFuKnockOutBattleData.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		if (VERSION_stGeneralBattleTeamData <= cutVer) 
	  	{ 
			iRet = stGeneralBattleTeamData.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		return iRet;

	}

    /** @retval 0 success
    * @retval errno failure
    */
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) { 
		 	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
		} 
     
		// The read buffer covers only the first size bytes of the array.
		TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
     
		TdrError.ErrorType iRet = this.unpack(ref hostBuf, cutVer);
      
		// usedSize is set even on failure, giving how many bytes had been consumed when reading
		// stopped.
		usedSize = hostBuf.getUsedSize();
		return iRet;
	}
    /** @retval 0 success
    * @retval errno failure
    */
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Same clamp as pack; a stream packed at a given cut version must be read at the same one,
		// since the nested structs present depend on it.
		if ((cutVer == 0) || (CURRVERSION < cutVer))
		{ 
			cutVer = CURRVERSION; 
		} 
		if( BASEVERSION > cutVer) 
		{ 
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
		} 
	
		// Each read goes straight into its field, so a failure partway leaves earlier fields
		// already overwritten.
		iRet = srcBuf.readUInt64(ref ullBattleTeamGID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
      
		iRet = srcBuf.readUInt8(ref bCountryID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		uint uiSourceStrLen = 0;
		iRet = srcBuf.readUInt32(ref uiSourceStrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The length prefix is checked against the bytes left in srcBuf before it is used for
		// allocating or copying.
		if (uiSourceStrLen > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		// The array grows only up to LENGTH_szTeamName: a length of 40 on a 30-byte array
		// allocates 40 bytes, while 49 is refused.
		if ((uint)szTeamName.GetLength(0) < uiSourceStrLen)
		{
			if (uiSourceStrLen <= LENGTH_szTeamName)
			{
				szTeamName = new byte[uiSourceStrLen];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		// A zero length is refused because even an empty name carries its terminator, giving
		// length 1.
		if (1 > uiSourceStrLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szTeamName, (int)uiSourceStrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The last byte of the read string must be the terminator.
		if (0 != szTeamName[uiSourceStrLen-1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// The first zero must also be that last byte: length 4 with bytes a, b, 0, 0 gives cstrlen
		// 2, so 3 differs from 4 and the read fails.
		int iLenRuleOnStr = TdrTypeUtil.cstrlen(szTeamName) + 1;
		if (uiSourceStrLen != (uint)iLenRuleOnStr)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iRet = srcBuf.readInt32(ref iCreateTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
      
		iRet = srcBuf.readUInt64(ref ullLeaderRoleID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
      
		iRet = srcBuf.readInt32(ref iLastCleanTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
      
		iRet = srcBuf.readInt32(ref iDailyApplyCount);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
      
		iRet = srcBuf.readInt32(ref iLastMatchTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
      
		iRet = srcBuf.readInt16(ref iMemberCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
      
		iRet = srcBuf.readInt32(ref iLastUseTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// The count is validated only after iLastUseTime is read, so those fields already hold new
		// values if it fails.
		if (0 > iMemberCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (3 < iMemberCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// An array that is already long enough is reused and its objects refilled in place; slots
		// past iMemberCnt keep whatever they held.
		if (astMemberDetailList.Length < iMemberCnt)
		{
			astMemberDetailList = new  DBBattle3v3TeamMemberDetail[iMemberCnt];
			for (int i = 0 ; i < iMemberCnt; i++)
			{
				astMemberDetailList[i] = new DBBattle3v3TeamMemberDetail();
			}
		}
		for (int i = 0 ; i < iMemberCnt; i++)
		{
			iRet = astMemberDetailList[i].unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		// When the cut version predates a struct, no bytes are consumed for it and construct() is
		// called on it instead.
		if (VERSION_stNormalBattleData <= cutVer) 
	    { 
			iRet = stNormalBattleData.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iRet = stNormalBattleData.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		if (VERSION_stKnockOutBattleData <= cutVer) 
	    { 
			iRet = stKnockOutBattleData.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iRet = stKnockOutBattleData.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		if (VERSION_stKuaFuNormalBattleData <= cutVer) 
	    { 
			iRet = stKuaFuNormalBattleData.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iRet = stKuaFuNormalBattleData.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		if (VERSION_stKuaFuKnockOutBattleData <= cutVer) 
	    { 
			iRet = stKuaFuKnockOutBattleData.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iRet = stKuaFuKnockOutBattleData.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		if (VERSION_stGeneralBattleTeamData <= cutVer) 
	    { 
			iRet = stGeneralBattleTeamData.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iRet = stGeneralBattleTeamData.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		return iRet;

	}

    /** @retval 0 success
    * @retval errno failure
    */
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) { 
		 	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
		} 
     
		TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
     
		// Same wrapper pattern as unpack: usedSize reports consumed bytes whether or not load
		// succeeded.
		TdrError.ErrorType iRet = this.load(ref hostBuf, cutVer);
      
		usedSize = hostBuf.getUsedSize();
		return iRet;
	}
    /** @retval 0 success
    * @retval errno failure
    */
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Called before any read, so every field below is read from srcBuf with its endian
		// handling disabled.
		srcBuf.disableEndian();
        
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if ((cutVer == 0) || (CURRVERSION < cutVer))
		{ 
			cutVer = CURRVERSION; 
		} 
		if( BASEVERSION > cutVer) 
		{ 
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
		} 
	
		iRet = srcBuf.readUInt64(ref ullBattleTeamGID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
      
		iRet = srcBuf.readUInt8(ref bCountryID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// The fixed layout has no length prefix: exactly 48 name bytes are read whatever their
		// content, without the terminator checks that unpack makes.
		int iSourStrLen = 48;
		if (szTeamName.GetLength(0) < iSourStrLen)
		{
			szTeamName = new byte[LENGTH_szTeamName];
		}
		iRet = srcBuf.readCString(ref szTeamName,iSourStrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iCreateTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
      
		iRet = srcBuf.readUInt64(ref ullLeaderRoleID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
      
		iRet = srcBuf.readInt32(ref iLastCleanTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
      
		iRet = srcBuf.readInt32(ref iDailyApplyCount);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
      
		iRet = srcBuf.readInt32(ref iLastMatchTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
      
		iRet = srcBuf.readInt16(ref iMemberCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
      
		iRet = srcBuf.readInt32(ref iLastUseTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// All three member records are read in this layout regardless of iMemberCnt, which load
		// neither checks nor uses here.
		if (astMemberDetailList.Length < 3)
		{
			astMemberDetailList = new  DBBattle3v3TeamMemberDetail[3];
			for (int i = 0 ; i < 3; i++)
			{
				astMemberDetailList[i] = new DBBattle3v3TeamMemberDetail();
			}
		}
		for (int i = 0 ; i < 3; i++)
		{
			iRet = astMemberDetailList[i].load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		// Nested structs follow the same version gating as unpack, with construct() for those the
		// cut version leaves out.
		if (VERSION_stNormalBattleData <= cutVer) 
	    { 
			iRet = stNormalBattleData.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iRet = stNormalBattleData.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		if (VERSION_stKnockOutBattleData <= cutVer) 
	    { 
			iRet = stKnockOutBattleData.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iRet = stKnockOutBattleData.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		if (VERSION_stKuaFuNormalBattleData <= cutVer) 
	    { 
			iRet = stKuaFuNormalBattleData.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iRet = stKuaFuNormalBattleData.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		if (VERSION_stKuaFuKnockOutBattleData <= cutVer) 
	    { 
			iRet = stKuaFuKnockOutBattleData.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iRet = stKuaFuKnockOutBattleData.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		if (VERSION_stGeneralBattleTeamData <= cutVer) 
	    { 
			iRet = stGeneralBattleTeamData.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iRet = stGeneralBattleTeamData.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		return iRet;

	}

    /** @retval 0 success
    * @retval errno failure
    */
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();
             
		// The rendered text is handed back even when rendering stopped with an error, so buffer
		// can hold partial output.
		TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
        
		buffer = visualBuf.getVisualBuf();
       
		return iRet;
	}
    /** @retval 0 success
    * @retval errno failure
    */
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
    	// Each line comes from a bracketed label and a format string; bCountryID prints as two hex
    	// digits, for example 10 as 0x0a, and the other scalars print in decimal.
    	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBattleTeamGID]", "{0:d}", new object[]{ullBattleTeamGID});
   		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    	{
        	return iRet;
    	} 
		
    	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", new object[]{bCountryID});
   		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    	{
        	return iRet;
    	} 
		
   		// The name is printed through printString rather than a numeric format.
   		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTeamName]", szTeamName);
   		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
   		{
       		return iRet;
   		} 
		
    	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCreateTime]", "{0:d}", new object[]{iCreateTime});
   		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    	{
        	return iRet;
    	} 
		
    	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullLeaderRoleID]", "{0:d}", new object[]{ullLeaderRoleID});
   		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    	{
        	return iRet;
    	} 
		
    	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastCleanTime]", "{0:d}", new object[]{iLastCleanTime});
   		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    	{
        	return iRet;
    	} 
		
    	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDailyApplyCount]", "{0:d}", new object[]{iDailyApplyCount});
   		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    	{
        	return iRet;
    	} 
		
    	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastMatchTime]", "{0:d}", new object[]{iLastMatchTime});
   		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    	{
        	return iRet;
    	} 
		
    	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMemberCnt]", "{0:d}", new object[]{iMemberCnt});
   		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    	{
        	return iRet;
    	} 
		
    	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastUseTime]", "{0:d}", new object[]{iLastUseTime});
   		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    	{
        	return iRet;
    	} 
		
		// The count is checked only after all scalar fields are printed, so an out-of-range count
		// fails with those lines already in destBuf.
		if (0 > iMemberCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (3 < iMemberCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for (int i = 0 ; i < iMemberCnt; i++)
		{
			// Null slots are skipped without printing a header line for them.
			if (null == astMemberDetailList[i])
			{
				continue;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMemberDetailList]", i, true);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
        		return iRet;
    		} 
			// A negative indent is passed down unchanged; otherwise each nested record is printed
			// one level deeper than its header.
			if (0 > indent)
			{
				iRet = astMemberDetailList[i].visualize(ref destBuf, indent, separator);
			}
			else 
			{
				iRet = astMemberDetailList[i].visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		// Nested structs are printed whatever the version constants, unlike pack, which gates them
		// on the cut version.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stNormalBattleData]", true);
 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    	{
        	return iRet;
    	} 
		if (0 > indent)
		{
			iRet = stNormalBattleData.visualize(ref destBuf, indent, separator);
		}
		else
		{
			iRet = stNormalBattleData.visualize(ref destBuf, indent+1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stKnockOutBattleData]", true);
 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    	{
        	return iRet;
    	} 
		if (0 > indent)
		{
			iRet = stKnockOutBattleData.visualize(ref destBuf, indent, separator);
		}
		else
		{
			iRet = stKnockOutBattleData.visualize(ref destBuf, indent+1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stKuaFuNormalBattleData]", true);
 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    	{
        	return iRet;
    	} 
		if (0 > indent)
		{
			iRet = stKuaFuNormalBattleData.visualize(ref destBuf, indent, separator);
		}
		else
		{
			iRet = stKuaFuNormalBattleData.visualize(ref destBuf, indent+1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stKuaFuKnockOutBattleData]", true);
 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    	{
        	return iRet;
    	} 
		if (0 > indent)
		{
			iRet = stKuaFuKnockOutBattleData.visualize(ref destBuf, indent, separator);
		}
		else
		{
			iRet = stKuaFuKnockOutBattleData.visualize(ref destBuf, indent+1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGeneralBattleTeamData]", true);
 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    	{
        	return iRet;
    	} 
		if (0 > indent)
		{
			iRet = stGeneralBattleTeamData.visualize(ref destBuf, indent, separator);
		}
		else
		{
			iRet = stGeneralBattleTeamData.visualize(ref destBuf, indent+1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;

	}

    /** @retval 0 success
    * @retval errno failure
    */
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) { 
		 	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
		} 
     
		// Wraps the first size bytes and defers to the reader overload below.
		TdrReadBuf ptrReadBuf = new TdrReadBuf(ref buffer, size);
     
		TdrError.ErrorType iRet = this.getSizeInfo(ptrReadBuf, ref sizeInfo);
      
		return iRet;
	}
    /** @retval 0 success
    * @retval errno failure
    */
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call, without reading srcBuf or changing
		// sizeInfo.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

	}

}
}
