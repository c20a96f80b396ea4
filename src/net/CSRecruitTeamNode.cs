namespace net
{
	/// <summary>
	/// pack writes each string as a 4-byte length, its characters and a zero byte. load instead
	/// expects fixed 48- and 128-byte fields with no length prefix, so the two layouts are not
	/// interchangeable.
	/// </summary>
	public class CSRecruitTeamNode : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iMemberCnt;
		public ulong ullLeaderRoleID;
		public int iActID;
		public int iLeaderLevel;
		public static readonly uint LENGTH_szLeaderRoleName = 48;
		public byte[] szLeaderRoleName;
		public static readonly uint LENGTH_szRecruitInfo = 128;
		public byte[] szRecruitInfo;
		public ulong ullTeamID;

		public CSRecruitTeamNode()
		{
			// Both arrays start at their maximum lengths, so later reads do not need to reallocate
			// unless a caller has swapped in a shorter array.
			szLeaderRoleName = new byte[48];
			szRecruitInfo = new byte[128];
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
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = destBuf.writeInt32(iMemberCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt64(ullLeaderRoleID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iActID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iLeaderLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Remember where the 4-byte length slot is; it is filled in once the string has been
			// written.
			int szLeaderRoleNamePos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szLeaderRoleNameBegin = destBuf.getUsedSize();
			int szLeaderRoleNameLen = TdrTypeUtil.cstrlen(szLeaderRoleName);
			// A name of 48 or more characters is rejected, because at most 47 fit alongside the
			// terminating zero.
			if(szLeaderRoleNameLen >= LENGTH_szLeaderRoleName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szLeaderRoleName, szLeaderRoleNameLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The terminating zero is written explicitly and counted in the stored length.
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The length is backfilled as the bytes written since the slot, terminator included;
			// for example, "abc" stores 4.
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szLeaderRoleNameBegin), szLeaderRoleNamePos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szRecruitInfoPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szRecruitInfoBegin = destBuf.getUsedSize();
			int szRecruitInfoLen = TdrTypeUtil.cstrlen(szRecruitInfo);
			// szRecruitInfo allows at most 127 characters plus the zero byte.
			if(szRecruitInfoLen >= LENGTH_szRecruitInfo)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szRecruitInfo, szRecruitInfoLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szRecruitInfoBegin), szRecruitInfoPos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt64(ullTeamID);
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
			ret = srcBuf.readInt32(ref iMemberCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullLeaderRoleID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iActID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iLeaderLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			uint szLeaderRoleNameSize = 0;
			ret = srcBuf.readUInt32(ref szLeaderRoleNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The remaining bytes are checked first. The uint comparison on the next check also
			// rejects sizes that turn negative when cast to int.
			if((int)szLeaderRoleNameSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szLeaderRoleNameSize > LENGTH_szLeaderRoleName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			// A size of 0 is rejected, because at least the terminator byte must be present.
			if(1 > szLeaderRoleNameSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			// If a caller has replaced the array with a shorter one, it is swapped for a
			// full-length array.
			if(szLeaderRoleName.GetLength(0) < (int)szLeaderRoleNameSize)
				szLeaderRoleName = new byte[LENGTH_szLeaderRoleName];
			ret = srcBuf.readCString(ref szLeaderRoleName, (int)szLeaderRoleNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The last byte must be zero and no earlier byte may be. For example, size 4 holding
			// "ab\0\0" has cstrlen 2, so 4 != 3 and the read fails.
			if(szLeaderRoleName[(int)szLeaderRoleNameSize - 1] != 0 || szLeaderRoleNameSize != TdrTypeUtil.cstrlen(szLeaderRoleName) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			uint szRecruitInfoSize = 0;
			ret = srcBuf.readUInt32(ref szRecruitInfoSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// szRecruitInfo goes through the same checks: it must fit in the remaining bytes, be
			// no more than 128, and be at least 1.
			if((int)szRecruitInfoSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szRecruitInfoSize > LENGTH_szRecruitInfo)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szRecruitInfoSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			if(szRecruitInfo.GetLength(0) < (int)szRecruitInfoSize)
				szRecruitInfo = new byte[LENGTH_szRecruitInfo];
			ret = srcBuf.readCString(ref szRecruitInfo, (int)szRecruitInfoSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// As with the name, exactly one zero byte must be present, and it must be the last
			// byte.
			if(szRecruitInfo[(int)szRecruitInfoSize - 1] != 0 || szRecruitInfoSize != TdrTypeUtil.cstrlen(szRecruitInfo) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			ret = srcBuf.readUInt64(ref ullTeamID);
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
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readInt32(ref iMemberCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullLeaderRoleID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iActID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iLeaderLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load reads a fixed 48 bytes here, with no length prefix and no terminator check. The
			// full load layout is 4+8+4+4+48+128+8 = 204 bytes.
			if(szLeaderRoleName.GetLength(0) < (int)LENGTH_szLeaderRoleName)
				szLeaderRoleName = new byte[LENGTH_szLeaderRoleName];
			ret = srcBuf.readCString(ref szLeaderRoleName, (int)LENGTH_szLeaderRoleName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szRecruitInfo.GetLength(0) < (int)LENGTH_szRecruitInfo)
				szRecruitInfo = new byte[LENGTH_szRecruitInfo];
			ret = srcBuf.readCString(ref szRecruitInfo, (int)LENGTH_szRecruitInfo);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullTeamID);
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
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMemberCnt]", "{0:d}", iMemberCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullLeaderRoleID]", "{0:d}", ullLeaderRoleID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActID]", "{0:d}", iActID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLeaderLevel]", "{0:d}", iLeaderLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Byte-array strings are printed through printString rather than printVariable.
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLeaderRoleName]", szLeaderRoleName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRecruitInfo]", szRecruitInfo);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTeamID]", "{0:d}", ullTeamID);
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
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
