namespace net
{
	/// <summary>
	/// Layout: stEquip, bDisable (1 byte), iHelpValue (4), ullOwnerRoleID (8), then the name. In
	/// pack/unpack the name is a 4-byte length followed by its bytes and a zero byte. In load it is
	/// a fixed 48 bytes with no length prefix.
	/// </summary>
	public class OwnerStarEquipInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public FamilyMemberStarEquipInfo stEquip;
		public byte bDisable;
		public int iHelpValue;
		public ulong ullOwnerRoleID;
		public static readonly uint LENGTH_szOwnerRoleName = 48;
		public byte[] szOwnerRoleName;

		public OwnerStarEquipInfo()
		{
			stEquip = new FamilyMemberStarEquipInfo();
			// The name array starts at LENGTH_szOwnerRoleName bytes, the largest size unpack
			// accepts.
			szOwnerRoleName = new byte[48];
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
			// Members go out in declaration order, and unpack and load read them in the same
			// order.
			ret = stEquip.pack(ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bDisable);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iHelpValue);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt64(ullOwnerRoleID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Remembers where the length prefix goes. Four bytes are reserved now and filled in
			// once the string size is known.
			int szOwnerRoleNamePos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szOwnerRoleNameBegin = destBuf.getUsedSize();
			int szOwnerRoleNameLen = TdrTypeUtil.cstrlen(szOwnerRoleName);
			// The text must be at most 47 bytes so the terminating zero still fits in 48.
			if(szOwnerRoleNameLen >= LENGTH_szOwnerRoleName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szOwnerRoleName, szOwnerRoleNameLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Patches the prefix with the bytes written after it, counting the zero. Example:
			// "abc" writes 3 + 1 bytes, so the prefix is 4.
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szOwnerRoleNameBegin), szOwnerRoleNamePos);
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
			ret = stEquip.unpack(ref srcBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bDisable);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iHelpValue);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullOwnerRoleID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			uint szOwnerRoleNameSize = 0;
			ret = srcBuf.readUInt32(ref szOwnerRoleNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The declared size must fit in the unread bytes, be at most 48, and be at least 1 for
			// the zero.
			if((int)szOwnerRoleNameSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szOwnerRoleNameSize > LENGTH_szOwnerRoleName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szOwnerRoleNameSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			// Grows the array only when it is smaller than the declared size. A larger array is
			// reused.
			if(szOwnerRoleName.GetLength(0) < (int)szOwnerRoleNameSize)
				szOwnerRoleName = new byte[LENGTH_szOwnerRoleName];
			ret = srcBuf.readCString(ref szOwnerRoleName, (int)szOwnerRoleNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The last byte must be zero and the first zero must sit there. An embedded zero
			// earlier makes cstrlen + 1 differ from the size.
			if(szOwnerRoleName[(int)szOwnerRoleNameSize - 1] != 0 || szOwnerRoleNameSize != TdrTypeUtil.cstrlen(szOwnerRoleName) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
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
			// Endian conversion is turned off before stEquip.load and the field reads.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = stEquip.load(ref srcBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bDisable);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iHelpValue);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullOwnerRoleID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load always reads exactly 48 name bytes and does not check for a terminator.
			if(szOwnerRoleName.GetLength(0) < (int)LENGTH_szOwnerRoleName)
				szOwnerRoleName = new byte[LENGTH_szOwnerRoleName];
			ret = srcBuf.readCString(ref szOwnerRoleName, (int)LENGTH_szOwnerRoleName);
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
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEquip]", true);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Nested members are indented one level deeper. A negative indent is passed through
			// unchanged.
			ret = stEquip.visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDisable]", "0x{0:x2}", bDisable);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHelpValue]", "{0:d}", iHelpValue);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullOwnerRoleID]", "{0:d}", ullOwnerRoleID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOwnerRoleName]", szOwnerRoleName);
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
