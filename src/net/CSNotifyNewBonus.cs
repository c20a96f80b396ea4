namespace net
{
	/// <summary>
	/// The layout for pack and unpack is four bytes, one int32, two strings each behind a 4-byte
	/// length, then two uint64s. load instead reads both strings at full fixed width.
	/// </summary>
	public class CSNotifyNewBonus : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte bGender;
		public byte bRangeType;
		public byte bSenderCountryID;
		public byte bSenderOfficial;
		public int iCharacterType;
		public static readonly uint LENGTH_szBonusDescription = 100;
		public byte[] szBonusDescription;
		public static readonly uint LENGTH_szSenderRoleName = 48;
		public byte[] szSenderRoleName;
		public ulong ullBonusGID;
		public ulong ullSenderRoleID;

		public CSNotifyNewBonus()
		{
			// The arrays are sized to LENGTH_szBonusDescription (100) and LENGTH_szSenderRoleName
			// (48). pack needs a zero byte inside each.
			szBonusDescription = new byte[100];
			szSenderRoleName = new byte[48];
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
			ret = destBuf.writeUInt8(bGender);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bRangeType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bSenderCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bSenderOfficial);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iCharacterType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The position of the 4-byte length is remembered and the space reserved. The string
			// is written next, and the length is patched in once the written size is known.
			int szBonusDescriptionPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szBonusDescriptionBegin = destBuf.getUsedSize();
			// cstrlen counts bytes before the first zero, so at most 99 characters fit. A count of
			// 100 leaves no room for the terminator.
			int szBonusDescriptionLen = TdrTypeUtil.cstrlen(szBonusDescription);
			if(szBonusDescriptionLen >= LENGTH_szBonusDescription)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szBonusDescription, szBonusDescriptionLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The terminator is written explicitly and counted in the length. For example, "abc"
			// gives a prefix of 4 and 8 bytes on the wire.
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The length covers the string plus its terminator, measured from just after the
			// reserved slot.
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szBonusDescriptionBegin), szBonusDescriptionPos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szSenderRoleNamePos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szSenderRoleNameBegin = destBuf.getUsedSize();
			int szSenderRoleNameLen = TdrTypeUtil.cstrlen(szSenderRoleName);
			// The same rule applies at 48: at most 47 characters.
			if(szSenderRoleNameLen >= LENGTH_szSenderRoleName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szSenderRoleName, szSenderRoleNameLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szSenderRoleNameBegin), szSenderRoleNamePos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt64(ullBonusGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt64(ullSenderRoleID);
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
			ret = srcBuf.readUInt8(ref bGender);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bRangeType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bSenderCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bSenderOfficial);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iCharacterType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The length from the wire is checked against the bytes left, the field maximum and a
			// minimum of 1 before any string byte is read.
			uint szBonusDescriptionSize = 0;
			ret = srcBuf.readUInt32(ref szBonusDescriptionSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The cast turns lengths of 2^31 or more negative, so they pass here, but the maximum
			// check below still rejects them.
			if((int)szBonusDescriptionSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szBonusDescriptionSize > LENGTH_szBonusDescription)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			// Zero is rejected because even an empty string carries its terminator.
			if(1 > szBonusDescriptionSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			// The array is reallocated only if it was replaced with a shorter one. The
			// constructor's 100 bytes always suffice after the check above.
			if(szBonusDescription.GetLength(0) < (int)szBonusDescriptionSize)
				szBonusDescription = new byte[LENGTH_szBonusDescription];
			ret = srcBuf.readCString(ref szBonusDescription, (int)szBonusDescriptionSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The last byte must be zero and no earlier byte may be. For example, length 4 holding
			// "ab" plus two zeros fails because cstrlen gives 2, not 3.
			if(szBonusDescription[(int)szBonusDescriptionSize - 1] != 0 || szBonusDescriptionSize != TdrTypeUtil.cstrlen(szBonusDescription) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			uint szSenderRoleNameSize = 0;
			ret = srcBuf.readUInt32(ref szSenderRoleNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The same checks apply to the name, with a maximum of 48 bytes including the
			// terminator.
			if((int)szSenderRoleNameSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szSenderRoleNameSize > LENGTH_szSenderRoleName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szSenderRoleNameSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			if(szSenderRoleName.GetLength(0) < (int)szSenderRoleNameSize)
				szSenderRoleName = new byte[LENGTH_szSenderRoleName];
			ret = srcBuf.readCString(ref szSenderRoleName, (int)szSenderRoleNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szSenderRoleName[(int)szSenderRoleNameSize - 1] != 0 || szSenderRoleNameSize != TdrTypeUtil.cstrlen(szSenderRoleName) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			ret = srcBuf.readUInt64(ref ullBonusGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullSenderRoleID);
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
			// Endian conversion is turned off here. unpack keeps the buffer's setting, so the
			// int32 and uint64 fields may differ in byte order between the two.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readUInt8(ref bGender);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bRangeType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bSenderCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bSenderOfficial);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iCharacterType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load has no length prefixes. It takes exactly 100 and 48 bytes, giving 4 + 4 + 100 +
			// 48 + 8 + 8 = 172 bytes in all, and does not verify the terminators.
			if(szBonusDescription.GetLength(0) < (int)LENGTH_szBonusDescription)
				szBonusDescription = new byte[LENGTH_szBonusDescription];
			ret = srcBuf.readCString(ref szBonusDescription, (int)LENGTH_szBonusDescription);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szSenderRoleName.GetLength(0) < (int)LENGTH_szSenderRoleName)
				szSenderRoleName = new byte[LENGTH_szSenderRoleName];
			ret = srcBuf.readCString(ref szSenderRoleName, (int)LENGTH_szSenderRoleName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullBonusGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullSenderRoleID);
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
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", "0x{0:x2}", bGender);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRangeType]", "0x{0:x2}", bRangeType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSenderCountryID]", "0x{0:x2}", bSenderCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSenderOfficial]", "0x{0:x2}", bSenderOfficial);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterType]", "{0:d}", iCharacterType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Strings are printed from the byte arrays. The byte fields above print as two hex
			// digits and the ids below in decimal.
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBonusDescription]", szBonusDescription);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSenderRoleName]", szSenderRoleName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBonusGID]", "{0:d}", ullBonusGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSenderRoleID]", "{0:d}", ullSenderRoleID);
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
			// Always reports that no size-info field is set.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
