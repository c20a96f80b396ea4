/*
 * Converts a family record between its in-memory fields and byte buffers, and also renders it as
 * indented text. pack writes the fields in a fixed order, with length-prefixed names and only the
 * member and building entries that are in use. unpack reads that same layout back and checks each
 * prefix and count. load instead reads a fixed-width layout: full 48-byte names, all 200 member
 * slots and all 4 building slots. Every path takes a cutVer, replaces it with CURRVERSION when it
 * is zero or too large, and passes it to each nested record so that version-gated fields agree on
 * both sides. Each step returns the first error code it gets, and any bytes already written or
 * fields already read stay in place.
 */
using System;

namespace net {
/// <summary>
/// Holds one family's data in public fields. pack, unpack and load all process the fields in the
/// order they are declared here, so reordering the fields or their calls changes the byte layout.
/// </summary>
public class tbFamilyData : IPackable, IUnpackable, tsf4g_csharp_interface
{
		public ulong	ullFamilyGID;
		public uint	dwWorldID;
		public byte	bCountryID;
		/// <summary>
		/// Name stored as a zero-terminated byte string. pack accepts at most 47 bytes before the
		/// first zero, so the text plus its terminator fits in LENGTH_szName.
		/// </summary>
		public byte[]	szName;
		public int	iCreateTime;
		public byte	bLevel;
		public int	iFamilyFund;
		public int	iLastUpdateTime;
		public int	iProsperityDegree;
		public byte	bRecruitStat;
		public int	iLastZeroHandleTime;
		public FamilyBaseInfo	stBaseInfo;
		public FamilyActInfo	stActInfo;
		public ulong	ullMasterRoleID;
		public byte[]	szMasterRoleName;
		public byte	bMasterJobType;
		public int	iMasterCharacterType;
		/// <summary>
		/// Number of leading astMemberList entries that pack, unpack and visualize process. pack
		/// and unpack reject any value above 200.
		/// </summary>
		public ushort	wMemberNum;
		/// <summary>
		/// Allocated with 200 entries. pack and unpack ignore entries past wMemberNum, but load
		/// reads all 200.
		/// </summary>
		public FamilyMemberDetail[]	astMemberList;
		public byte	iManorState;
		public short	iRanking;
		public uint	iRankTime;
		/// <summary>
		/// Number of leading stFamilyBuilding entries in use. The field is signed, so pack and
		/// unpack reject negative values as well as values above 4.
		/// </summary>
		public sbyte	iBuildCnt;
		/// <summary>
		/// Allocated with 4 entries. Only the first iBuildCnt are packed or unpacked, while load
		/// always reads all 4.
		/// </summary>
		public FamilyBuildingData[]	stFamilyBuilding;
		public FamilyTreeInfo	stFamilyTreeInfo;
		public VoiceRoomExtraData	stVoiceRoomExtraData;
	/// <summary>
	/// A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION before any field is
	/// processed. For example, both 0 and 35 become 29.
	/// </summary>
	public static readonly 	uint BASEVERSION = 1;
	public static readonly 	uint CURRVERSION = 29;
	/// <summary>
	/// First version whose layout includes bMasterJobType. With cutVer 3 the field is neither
	/// written nor read, and unpack and load set it to 0.
	/// </summary>
	public static readonly 	uint VERSION_bMasterJobType = 4;
	/// <summary>
	/// Same version gate as bMasterJobType, applied to the four-byte iMasterCharacterType.
	/// </summary>
	public static readonly 	uint VERSION_iMasterCharacterType = 4;
	/// <summary>
	/// Capacity in bytes, terminator included. unpack accepts a length prefix up to this value, and
	/// load always reads exactly this many bytes.
	/// </summary>
	public static readonly 	uint LENGTH_szName = 48;
	public static readonly 	uint LENGTH_szMasterRoleName = 48;
	/// <summary>
	/// Allocates every array at full capacity and creates every nested record, so a fresh instance
	/// can be packed without null checks. Both counts start at zero, so packing a fresh instance
	/// writes no member or building entries.
	/// </summary>
	public tbFamilyData()
	{
		szName = new byte[48];
		stBaseInfo = new FamilyBaseInfo();
		stActInfo = new FamilyActInfo();
		szMasterRoleName = new byte[48];
		astMemberList = new FamilyMemberDetail[200] ;
		for (int i=0; i < 200; i++) {
			astMemberList[i] = new FamilyMemberDetail();
		}
		stFamilyBuilding = new FamilyBuildingData[4] ;
		for (int i=0; i < 4; i++) {
			stFamilyBuilding[i] = new FamilyBuildingData();
		}
		stFamilyTreeInfo = new FamilyTreeInfo();
		stVoiceRoomExtraData = new VoiceRoomExtraData();
	}
	/// <summary>
	/// Does no initialization and always reports success. Field defaults come from the constructor.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		       TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	/// <summary>
	/// Wraps the caller's array in a write buffer limited to size bytes. buffer and usedSize are
	/// assigned only when packing succeeds, so after a failure usedSize keeps the value it had
	/// before the call.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, and a size larger than the array, before anything is
		// written.
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf dstBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref dstBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
		{
			// Both outputs are read from the writer, so the caller gets the array the writer ended
			// with and the number of bytes it filled.
			buffer = dstBuf.getBeginPtr();
			usedSize = dstBuf.getUsedSize();
		}
		}
		return iRet;
	}
	/// <summary>
	/// Writes each field in declaration order and stops at the first failing write. Nested records
	/// and list entries pack themselves into the same buffer with the same normalized cutVer.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// The version is normalized before the first write so that every nested pack call receives
		// the same value.
		if (cutVer == 0 || cutVer > CURRVERSION) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = destBuf.writeUInt64((UInt64)ullFamilyGID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = destBuf.writeUInt32((UInt32)dwWorldID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = destBuf.writeUInt8((byte)bCountryID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		// A name is written as a four-byte length slot followed by its bytes. The slot position is
		// saved and the space reserved now, because the length is known only after the string has
		// been written.
		int sizeInfoPos_szName = destBuf.getUsedSize();
		iRet = destBuf.reserve(sizeof(UInt32));
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		int iBeginPos_szName = destBuf.getUsedSize();
		// Example: for the text "abc", cstrlen gives 3, three bytes plus a zero are written, and 4
		// is stored in the slot. A name of 48 or more bytes fails here before anything for it is
		// written.
		int iBuff_szName = TdrTypeUtil.cstrlen(szName);
		if (iBuff_szName >= 48) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString((byte[])szName,(int)iBuff_szName);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		// The terminator is written explicitly, so the counted length always includes it and
		// unpack can require a trailing zero.
		iRet = destBuf.writeUInt8((byte)0);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		// Measures from just after the reserved slot, so the count covers the text and terminator
		// but not the slot itself.
		int iCount_szName = destBuf.getUsedSize() - iBeginPos_szName;
		// Writes the length into the reserved slot at its saved position rather than at the
		// current end of the buffer.
		iRet = destBuf.writeUInt32((UInt32)iCount_szName, sizeInfoPos_szName);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = destBuf.writeInt32((Int32)iCreateTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = destBuf.writeUInt8((byte)bLevel);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = destBuf.writeInt32((Int32)iFamilyFund);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = destBuf.writeInt32((Int32)iLastUpdateTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = destBuf.writeInt32((Int32)iProsperityDegree);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = destBuf.writeUInt8((byte)bRecruitStat);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = destBuf.writeInt32((Int32)iLastZeroHandleTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		// The nested record writes its own bytes at this point between the flat fields, and its
		// length depends on its own content and cutVer.
		iRet = stBaseInfo.pack(ref destBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = stActInfo.pack(ref destBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = destBuf.writeUInt64((UInt64)ullMasterRoleID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		// Uses the same length-slot layout as the family name, including the 47-byte limit and the
		// trailing zero.
		int sizeInfoPos_szMasterRoleName = destBuf.getUsedSize();
		iRet = destBuf.reserve(sizeof(UInt32));
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		int iBeginPos_szMasterRoleName = destBuf.getUsedSize();
		int iBuff_szMasterRoleName = TdrTypeUtil.cstrlen(szMasterRoleName);
		if (iBuff_szMasterRoleName >= 48) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString((byte[])szMasterRoleName,(int)iBuff_szMasterRoleName);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = destBuf.writeUInt8((byte)0);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		int iCount_szMasterRoleName = destBuf.getUsedSize() - iBeginPos_szMasterRoleName;
		iRet = destBuf.writeUInt32((UInt32)iCount_szMasterRoleName, sizeInfoPos_szMasterRoleName);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		// Written only when cutVer is 4 or more. unpack and load use the same test, so the reader
		// skips the field exactly when the writer did.
		if (VERSION_bMasterJobType <= cutVer) {
			iRet = destBuf.writeUInt8((byte)bMasterJobType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
		}
		if (VERSION_iMasterCharacterType <= cutVer) {
			iRet = destBuf.writeInt32((Int32)iMasterCharacterType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
		}
		// The count is written before it is checked, so a count above 200 returns an error after
		// the count is already in the buffer.
		iRet = destBuf.writeUInt16((UInt16)wMemberNum);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		// The upper bound matches the capacity the constructor allocates.
		if (200 < wMemberNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// An array the caller replaced can be shorter than the count. This check reports the
		// mismatch instead of indexing past the end.
		if (astMemberList.Length < wMemberNum)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		// Only the first wMemberNum entries are encoded. For example, a count of 3 writes entries
		// 0 to 2, and the remaining slots leave no trace in the buffer.
		for (int i_astMemberList=0; i_astMemberList < wMemberNum; i_astMemberList++) {
			iRet = astMemberList[i_astMemberList].pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
		}
		iRet = destBuf.writeUInt8((byte)iManorState);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = destBuf.writeInt16((Int16)iRanking);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = destBuf.writeUInt32((UInt32)iRankTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		// Like the member count, the building count is written before its range checks run.
		iRet = destBuf.writeInt8((sbyte)iBuildCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		// A negative count such as -1 is rejected before the loop, since the loop would write no
		// entries for it.
		if (0 > iBuildCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (4 < iBuildCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		if (stFamilyBuilding.Length < iBuildCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		// Encodes only the first iBuildCnt buildings, between 0 and 4 of them.
		for (int i_stFamilyBuilding=0; i_stFamilyBuilding < iBuildCnt; i_stFamilyBuilding++) {
			iRet = stFamilyBuilding[i_stFamilyBuilding].pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
		}
		// The two trailing nested records are written last, after both variable-length lists.
		iRet = stFamilyTreeInfo.pack(ref destBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = stVoiceRoomExtraData.pack(ref destBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Wraps the caller's array in a read buffer limited to size bytes. usedSize is set even when
	/// unpacking fails, so it shows how far reading got.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	/// <summary>
	/// Reads exactly the layout pack writes, in the same order, and validates each length prefix
	/// and count before using it.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || cutVer > CURRVERSION) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readUInt64(ref ullFamilyGID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref dwWorldID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref bCountryID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		// Reads the four-byte length that pack stored, which counts the text plus its terminator.
		UInt32 iBuff_szName = 0;
		iRet = srcBuf.readUInt32(ref iBuff_szName);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		// Compares the claimed length with the bytes still left to read before allocating or
		// copying, so a corrupt prefix fails with a short-buffer error.
		if (iBuff_szName > srcBuf.getLeftSize()) {
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		// Reallocates only when the current array is too small and the length is at most 48. An
		// array that is already long enough is reused, so bytes past the new text keep their
		// earlier contents.
		if (iBuff_szName > szName.GetLength(0)) {
			if (iBuff_szName <= LENGTH_szName) {
				szName = new byte[iBuff_szName];
			} else {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		// A zero length is rejected because at least the terminator must be present. This also
		// keeps the index used below from going negative.
		if (1 > iBuff_szName) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szName, (int)iBuff_szName);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		// Example: for "abc" the prefix is 4, so the byte at index 3 must be zero and cstrlen plus
		// one must equal 4. A zero byte earlier in the text therefore fails with a length
		// conflict.
		if (szName[iBuff_szName - 1] != 0) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		int iStrLen_szName = TdrTypeUtil.cstrlen(szName) + 1;
		if (iBuff_szName != iStrLen_szName) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iRet = srcBuf.readInt32(ref iCreateTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref bLevel);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iFamilyFund);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iLastUpdateTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iProsperityDegree);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref bRecruitStat);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iLastZeroHandleTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = stBaseInfo.unpack(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = stActInfo.unpack(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readUInt64(ref ullMasterRoleID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		// The master role name goes through the same length, capacity, terminator and consistency
		// checks as the family name.
		UInt32 iBuff_szMasterRoleName = 0;
		iRet = srcBuf.readUInt32(ref iBuff_szMasterRoleName);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		if (iBuff_szMasterRoleName > srcBuf.getLeftSize()) {
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		if (iBuff_szMasterRoleName > szMasterRoleName.GetLength(0)) {
			if (iBuff_szMasterRoleName <= LENGTH_szMasterRoleName) {
				szMasterRoleName = new byte[iBuff_szMasterRoleName];
			} else {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		if (1 > iBuff_szMasterRoleName) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szMasterRoleName, (int)iBuff_szMasterRoleName);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		if (szMasterRoleName[iBuff_szMasterRoleName - 1] != 0) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		int iStrLen_szMasterRoleName = TdrTypeUtil.cstrlen(szMasterRoleName) + 1;
		if (iBuff_szMasterRoleName != iStrLen_szMasterRoleName) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// Version-gated fields that are absent are reset to 0. Otherwise a value left by an
		// earlier unpack into the same object would survive.
		if (VERSION_bMasterJobType <= cutVer) {
			iRet = srcBuf.readUInt8(ref bMasterJobType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
		} else {
			bMasterJobType = 0;
		}
		if (VERSION_iMasterCharacterType <= cutVer) {
			iRet = srcBuf.readInt32(ref iMasterCharacterType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
		} else {
			iMasterCharacterType = 0;
		}
		// The count is read and bounded before any entry is read.
		iRet = srcBuf.readUInt16(ref wMemberNum);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		if (200 < wMemberNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Replaces the array with exactly wMemberNum fresh entries only when the current one is
		// too short. A longer array is kept, and entries beyond the count keep their earlier
		// contents.
		if (astMemberList.Length < wMemberNum)
		{
			astMemberList = new FamilyMemberDetail[(int)wMemberNum] ;
			for (int i=0; i < wMemberNum; i++) {
				astMemberList[i] = new FamilyMemberDetail();
			}
		}
		for (int i_astMemberList=0; i_astMemberList < wMemberNum; i_astMemberList++) {
			iRet = astMemberList[i_astMemberList].unpack(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
		}
		iRet = srcBuf.readUInt8(ref iManorState);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readInt16(ref iRanking);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref iRankTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		// Read as a signed byte, so a negative stored value reaches the check below and is
		// rejected.
		iRet = srcBuf.readInt8(ref iBuildCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		if (0 > iBuildCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (4 < iBuildCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Grows the building array only when it is shorter than the count, as for the member list.
		if (stFamilyBuilding.Length < iBuildCnt)
		{
			stFamilyBuilding = new FamilyBuildingData[(int)iBuildCnt] ;
			for (int i=0; i < iBuildCnt; i++) {
				stFamilyBuilding[i] = new FamilyBuildingData();
			}
		}
		for (int i_stFamilyBuilding=0; i_stFamilyBuilding < iBuildCnt; i_stFamilyBuilding++) {
			iRet = stFamilyBuilding[i_stFamilyBuilding].unpack(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
		}
		// The trailing records are read last. Any bytes after them are left unread, and usedSize
		// shows where reading stopped.
		iRet = stFamilyTreeInfo.unpack(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = stVoiceRoomExtraData.unpack(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Same validation and wrapping as unpack, but for the fixed-width layout. usedSize is set even
	/// on failure.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	/// <summary>
	/// Reads the fixed-width layout, which has no length prefixes and stores every slot whatever
	/// the counts say. wMemberNum and iBuildCnt are read as plain values and do not limit how many
	/// entries are read.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// disableEndian is called on the reader before the first field is read. Its effect on the
		// reads that follow is defined by TdrReadBuf.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || cutVer > CURRVERSION) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readUInt64(ref ullFamilyGID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref dwWorldID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref bCountryID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		// The name always takes 48 bytes here. Unlike unpack, load does no terminator or
		// length-consistency check.
		int iBuff_szName = 48;
		if (szName.GetLength(0) < iBuff_szName) {
			szName = new byte[LENGTH_szName];
		}
		iRet = srcBuf.readCString(ref szName, (int)iBuff_szName);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iCreateTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref bLevel);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iFamilyFund);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iLastUpdateTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iProsperityDegree);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref bRecruitStat);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iLastZeroHandleTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = stBaseInfo.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = stActInfo.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readUInt64(ref ullMasterRoleID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		// The master role name also takes a fixed 48 bytes, with the array grown to full capacity
		// first if needed.
		int iBuff_szMasterRoleName = 48;
		if (szMasterRoleName.GetLength(0) < iBuff_szMasterRoleName) {
			szMasterRoleName = new byte[LENGTH_szMasterRoleName];
		}
		iRet = srcBuf.readCString(ref szMasterRoleName, (int)iBuff_szMasterRoleName);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		// The same version gates as pack and unpack apply, with the same reset to 0 when a field
		// is absent.
		if (VERSION_bMasterJobType <= cutVer) {
			iRet = srcBuf.readUInt8(ref bMasterJobType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
		} else {
			bMasterJobType = 0;
		}
		if (VERSION_iMasterCharacterType <= cutVer) {
			iRet = srcBuf.readInt32(ref iMasterCharacterType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
		} else {
			iMasterCharacterType = 0;
		}
		iRet = srcBuf.readUInt16(ref wMemberNum);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		// Makes sure all 200 slots exist, because the loop below reads every slot.
		if (astMemberList.Length < 200)
		{
			astMemberList = new FamilyMemberDetail[200] ;
			for (int i=0; i < 200; i++) {
				astMemberList[i] = new FamilyMemberDetail();
			}
		}
		// Always reads 200 entries. For example, with wMemberNum at 3, all 200 entries are still
		// read from the buffer.
		for (int i_astMemberList=0; i_astMemberList < 200; i_astMemberList++) {
			iRet = astMemberList[i_astMemberList].load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
		}
		iRet = srcBuf.readUInt8(ref iManorState);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readInt16(ref iRanking);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref iRankTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = srcBuf.readInt8(ref iBuildCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		// Makes sure all 4 building slots exist before the fixed loop reads every one.
		if (stFamilyBuilding.Length < 4)
		{
			stFamilyBuilding = new FamilyBuildingData[4] ;
			for (int i=0; i < 4; i++) {
				stFamilyBuilding[i] = new FamilyBuildingData();
			}
		}
		// Reads all 4 buildings whatever iBuildCnt holds, and iBuildCnt is not range-checked on
		// this path.
		for (int i_stFamilyBuilding=0; i_stFamilyBuilding < 4; i_stFamilyBuilding++) {
			iRet = stFamilyBuilding[i_stFamilyBuilding].load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
		}
		iRet = stFamilyTreeInfo.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = stVoiceRoomExtraData.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Renders into a fresh text buffer and returns its contents even on failure, so a partial
	/// rendering comes back together with the error code.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf dstBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref dstBuf, indent, separator);
		buffer = dstBuf.getVisualBuf();
		return iRet;
	}
	/// <summary>
	/// Prints one line per field in the order pack uses. Each nested record gets a header line and
	/// is then rendered one indent level deeper.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[ullFamilyGID]","{0:d}", ullFamilyGID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwWorldID]","{0:d}", dwWorldID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		// Single-byte fields are shown as two-digit hex. bMasterJobType is the exception and is
		// printed in decimal.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bCountryID]","0x{0:x2}", bCountryID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = TdrBufUtil.printString(ref destBuf,  indent, separator, "[szName]", szName);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iCreateTime]","{0:d}", iCreateTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bLevel]","0x{0:x2}", bLevel);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iFamilyFund]","{0:d}", iFamilyFund);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iLastUpdateTime]","{0:d}", iLastUpdateTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iProsperityDegree]","{0:d}", iProsperityDegree);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bRecruitStat]","0x{0:x2}", bRecruitStat);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iLastZeroHandleTime]","{0:d}", iLastZeroHandleTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBaseInfo]", true);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		// A negative indent is passed to nested records unchanged; only a non-negative indent is
		// increased by one.
		if (0 > indent) {
			iRet = stBaseInfo.visualize(ref destBuf, indent, separator);
		} else {
			iRet = stBaseInfo.visualize(ref destBuf, indent + 1, separator);
		}
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stActInfo]", true);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		if (0 > indent) {
			iRet = stActInfo.visualize(ref destBuf, indent, separator);
		} else {
			iRet = stActInfo.visualize(ref destBuf, indent + 1, separator);
		}
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[ullMasterRoleID]","{0:d}", ullMasterRoleID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = TdrBufUtil.printString(ref destBuf,  indent, separator, "[szMasterRoleName]", szMasterRoleName);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bMasterJobType]","{0:d}", bMasterJobType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iMasterCharacterType]","{0:d}", iMasterCharacterType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[wMemberNum]","{0:d}", wMemberNum);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		// Uses the same bound as pack and checks it before the loop, so at most 200 entries are
		// printed.
		if (200 < wMemberNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for (int i_astMemberList=0; i_astMemberList < wMemberNum; i_astMemberList++) {
			// Null entries are skipped without output. The index printed for the entries that
			// remain is still their position in the array.
			if (astMemberList[i_astMemberList] == null)
			{
				continue;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMemberList]", i_astMemberList, true);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			if (0 > indent) {
				iRet = astMemberList[i_astMemberList].visualize(ref destBuf, indent, separator);
			} else {
				iRet = astMemberList[i_astMemberList].visualize(ref destBuf, indent + 1, separator);
			}
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iManorState]","0x{0:x2}", iManorState);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iRanking]","{0:d}", iRanking);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iRankTime]","{0:d}", iRankTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		// iBuildCnt uses the hex format of the other one-byte fields, and its range is checked
		// only after it has been printed.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iBuildCnt]","0x{0:x2}", iBuildCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		if (0 > iBuildCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (4 < iBuildCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Prints the first iBuildCnt buildings, skipping null slots in the same way as the member
		// list.
		for (int i_stFamilyBuilding=0; i_stFamilyBuilding < iBuildCnt; i_stFamilyBuilding++) {
			if (stFamilyBuilding[i_stFamilyBuilding] == null)
			{
				continue;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFamilyBuilding]", i_stFamilyBuilding, true);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			if (0 > indent) {
				iRet = stFamilyBuilding[i_stFamilyBuilding].visualize(ref destBuf, indent, separator);
			} else {
				iRet = stFamilyBuilding[i_stFamilyBuilding].visualize(ref destBuf, indent + 1, separator);
			}
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFamilyTreeInfo]", true);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		if (0 > indent) {
			iRet = stFamilyTreeInfo.visualize(ref destBuf, indent, separator);
		} else {
			iRet = stFamilyTreeInfo.visualize(ref destBuf, indent + 1, separator);
		}
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stVoiceRoomExtraData]", true);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		if (0 > indent) {
			iRet = stVoiceRoomExtraData.visualize(ref destBuf, indent, separator);
		} else {
			iRet = stVoiceRoomExtraData.visualize(ref destBuf, indent + 1, separator);
		}
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Rejects an empty array or an oversized size, then passes a reader over the array to the
	/// reader-based overload.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	/// <summary>
	/// Reports that this type defines no size field. sizeInfo is left unchanged and srcBuf is not
	/// read.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
