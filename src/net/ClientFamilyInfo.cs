namespace net
{
	/// <summary>
	/// Wire order is iRank, the member list, ten byte fields, six ints, the self data, three
	/// prefixed strings (capacities 100, 48, 48), uMaintainFund, then two 8-byte ids. pack, unpack
	/// and load must all follow this order, or data written by one is misread by the others.
	/// </summary>
	public class ClientFamilyInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iRank;
		/// <summary>
		/// Must stay non-null, because pack, unpack, load and visualize call into it directly. The
		/// same rule applies to stSelfData.
		/// </summary>
		public FamilyMemberList stFamilyMemberList;
		public byte bArmyLevel;
		public byte bCanDegradeBuilding;
		public byte bFarmLevel;
		public byte bLevel;
		public byte bMaxTaiChgOfficialHighPosNum;
		public byte bMaxTaiChgOfficialNormalPosNum;
		public byte bRanchLevel;
		public byte bRankAward;
		public byte bRecruitStat;
		public byte bSwornLevel;
		public int iFamilyFund;
		public int iJoinLevelLimit;
		public int iManorState;
		public int iOccupyMapID;
		public int iProsperityDegree;
		public int iTreasuryMoney;
		public ClientFamilyMemberDetail stSelfData;
		public static readonly uint LENGTH_szAnnouncement = 100;
		public byte[] szAnnouncement;
		public static readonly uint LENGTH_szMasterRoleName = 48;
		public byte[] szMasterRoleName;
		public static readonly uint LENGTH_szName = 48;
		public byte[] szName;
		public uint uMaintainFund;
		public ulong ullFamilyGID;
		public ulong ullMasterRoleID;

		public ClientFamilyInfo()
		{
			// Nested structures and string arrays are created at full size here. The codec methods
			// replace a string array only if it has been swapped for a shorter one.
			stFamilyMemberList = new FamilyMemberList();
			stSelfData = new ClientFamilyMemberDetail();
			szAnnouncement = new byte[100];
			szMasterRoleName = new byte[48];
			szName = new byte[48];
		}
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			// On failure, buffer and usedSize keep the caller's values.
			if(ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// The normalized cutVer, not the caller's, is the one handed to the nested pack calls
			// below.
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = destBuf.writeInt32(iRank);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The nested structure is written inline at this position, and this method writes no
			// size for it. Its error aborts the whole pack.
			ret = stFamilyMemberList.pack(ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bArmyLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bCanDegradeBuilding);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bFarmLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bMaxTaiChgOfficialHighPosNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bMaxTaiChgOfficialNormalPosNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bRanchLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bRankAward);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bRecruitStat);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bSwornLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iFamilyFund);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iJoinLevelLimit);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iManorState);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iOccupyMapID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iProsperityDegree);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iTreasuryMoney);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = stSelfData.pack(ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Each of the three strings uses the same scheme: reserve a 4-byte slot, write the
			// bytes and a zero, then back-patch the slot with the count.
			int szAnnouncementPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szAnnouncementBegin = destBuf.getUsedSize();
			int szAnnouncementLen = TdrTypeUtil.cstrlen(szAnnouncement);
			// The announcement holds at most 99 characters plus the terminator.
			if(szAnnouncementLen >= LENGTH_szAnnouncement)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szAnnouncement, szAnnouncementLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The prefix counts the terminator. A 10-character announcement gives 11 and takes 15
			// bytes on the wire.
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szAnnouncementBegin), szAnnouncementPos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szMasterRoleNamePos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szMasterRoleNameBegin = destBuf.getUsedSize();
			int szMasterRoleNameLen = TdrTypeUtil.cstrlen(szMasterRoleName);
			// Both name fields allow at most 47 characters.
			if(szMasterRoleNameLen >= LENGTH_szMasterRoleName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szMasterRoleName, szMasterRoleNameLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szMasterRoleNameBegin), szMasterRoleNamePos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szNamePos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szNameBegin = destBuf.getUsedSize();
			int szNameLen = TdrTypeUtil.cstrlen(szName);
			if(szNameLen >= LENGTH_szName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szName, szNameLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szNameBegin), szNamePos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// These trailing fixed fields come after the strings, so their offsets shift with the
			// string lengths.
			ret = destBuf.writeUInt32(uMaintainFund);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt64(ullFamilyGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt64(ullMasterRoleID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			// Reported even on failure, as the count of bytes consumed so far.
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readInt32(ref iRank);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Receives the normalized cutVer. If this fails, iRank is already overwritten and
			// every later field keeps its old value.
			ret = stFamilyMemberList.unpack(ref srcBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bArmyLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bCanDegradeBuilding);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bFarmLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bMaxTaiChgOfficialHighPosNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bMaxTaiChgOfficialNormalPosNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bRanchLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bRankAward);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bRecruitStat);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bSwornLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iFamilyFund);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iJoinLevelLimit);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iManorState);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iOccupyMapID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iProsperityDegree);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iTreasuryMoney);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = stSelfData.unpack(ref srcBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			uint szAnnouncementSize = 0;
			ret = srcBuf.readUInt32(ref szAnnouncementSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The checks run in order: bytes remaining, then capacity 100, then at least 1 byte
			// for the terminator. A huge prefix that turns negative as an int slips past the first
			// test and is caught by the second.
			if((int)szAnnouncementSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szAnnouncementSize > LENGTH_szAnnouncement)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szAnnouncementSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			if(szAnnouncement.GetLength(0) < (int)szAnnouncementSize)
				szAnnouncement = new byte[LENGTH_szAnnouncement];
			ret = srcBuf.readCString(ref szAnnouncement, (int)szAnnouncementSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Rejects a string whose declared size is not exactly its text plus one zero. Size 5
			// over "hi\0\0\0" gives 2 + 1 != 5.
			if(szAnnouncement[(int)szAnnouncementSize - 1] != 0 || szAnnouncementSize != TdrTypeUtil.cstrlen(szAnnouncement) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			uint szMasterRoleNameSize = 0;
			ret = srcBuf.readUInt32(ref szMasterRoleNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if((int)szMasterRoleNameSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szMasterRoleNameSize > LENGTH_szMasterRoleName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szMasterRoleNameSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			if(szMasterRoleName.GetLength(0) < (int)szMasterRoleNameSize)
				szMasterRoleName = new byte[LENGTH_szMasterRoleName];
			ret = srcBuf.readCString(ref szMasterRoleName, (int)szMasterRoleNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Same rule for the master name, with capacity 48.
			if(szMasterRoleName[(int)szMasterRoleNameSize - 1] != 0 || szMasterRoleNameSize != TdrTypeUtil.cstrlen(szMasterRoleName) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			uint szNameSize = 0;
			ret = srcBuf.readUInt32(ref szNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if((int)szNameSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szNameSize > LENGTH_szName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szNameSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			if(szName.GetLength(0) < (int)szNameSize)
				szName = new byte[LENGTH_szName];
			ret = srcBuf.readCString(ref szName, (int)szNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szName[(int)szNameSize - 1] != 0 || szNameSize != TdrTypeUtil.cstrlen(szName) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			// Reached only after all three strings pass their checks.
			ret = srcBuf.readUInt32(ref uMaintainFund);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullFamilyGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullMasterRoleID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Endian handling is disabled on srcBuf before the first read, which unpack does not
			// do.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readInt32(ref iRank);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Nested loads also receive the normalized cutVer.
			ret = stFamilyMemberList.load(ref srcBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bArmyLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bCanDegradeBuilding);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bFarmLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bMaxTaiChgOfficialHighPosNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bMaxTaiChgOfficialNormalPosNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bRanchLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bRankAward);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bRecruitStat);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bSwornLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iFamilyFund);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iJoinLevelLimit);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iManorState);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iOccupyMapID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iProsperityDegree);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iTreasuryMoney);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = stSelfData.load(ref srcBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load reads each string as a fixed field of its full capacity (100, 48 and 48 bytes),
			// with no prefix and no terminator check, unlike unpack.
			if(szAnnouncement.GetLength(0) < (int)LENGTH_szAnnouncement)
				szAnnouncement = new byte[LENGTH_szAnnouncement];
			ret = srcBuf.readCString(ref szAnnouncement, (int)LENGTH_szAnnouncement);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szMasterRoleName.GetLength(0) < (int)LENGTH_szMasterRoleName)
				szMasterRoleName = new byte[LENGTH_szMasterRoleName];
			ret = srcBuf.readCString(ref szMasterRoleName, (int)LENGTH_szMasterRoleName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szName.GetLength(0) < (int)LENGTH_szName)
				szName = new byte[LENGTH_szName];
			ret = srcBuf.readCString(ref szName, (int)LENGTH_szName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt32(ref uMaintainFund);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullFamilyGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullMasterRoleID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Ints and the 64-bit ids print as decimal. Byte fields print as two hex digits.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRank]", "{0:d}", iRank);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFamilyMemberList]", true);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// A negative indent is passed through unchanged. Otherwise the nested block is
			// indented one level deeper.
			ret = stFamilyMemberList.visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bArmyLevel]", "0x{0:x2}", bArmyLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCanDegradeBuilding]", "0x{0:x2}", bCanDegradeBuilding);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFarmLevel]", "0x{0:x2}", bFarmLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevel]", "0x{0:x2}", bLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMaxTaiChgOfficialHighPosNum]", "0x{0:x2}", bMaxTaiChgOfficialHighPosNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMaxTaiChgOfficialNormalPosNum]", "0x{0:x2}", bMaxTaiChgOfficialNormalPosNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRanchLevel]", "0x{0:x2}", bRanchLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRankAward]", "0x{0:x2}", bRankAward);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRecruitStat]", "0x{0:x2}", bRecruitStat);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSwornLevel]", "0x{0:x2}", bSwornLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFamilyFund]", "{0:d}", iFamilyFund);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iJoinLevelLimit]", "{0:d}", iJoinLevelLimit);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iManorState]", "{0:d}", iManorState);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOccupyMapID]", "{0:d}", iOccupyMapID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProsperityDegree]", "{0:d}", iProsperityDegree);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTreasuryMoney]", "{0:d}", iTreasuryMoney);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSelfData]", true);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = stSelfData.visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAnnouncement]", szAnnouncement);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMasterRoleName]", szMasterRoleName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[uMaintainFund]", "{0:d}", uMaintainFund);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", ullFamilyGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMasterRoleID]", "{0:d}", ullMasterRoleID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			return getSizeInfo(srcBuf, ref sizeInfo);
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always this error. No size info is defined for this type.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
