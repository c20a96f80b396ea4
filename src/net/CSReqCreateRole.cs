namespace net
{
	/// <summary>
	/// Packed order: bCountryID (1 byte), bGender (1 byte), iCharacterType (4 bytes), then a uint32
	/// length and the NUL-terminated role name.
	/// </summary>
	public class CSReqCreateRole : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte bCountryID;
		public byte bGender;
		public int iCharacterType;
		/// <summary>
		/// Capacity includes the terminator, so a name holds at most 47 bytes.
		/// </summary>
		public static readonly uint LENGTH_szRoleName = 48;
		public byte[] szRoleName;

		public CSReqCreateRole()
		{
			szRoleName = new byte[48];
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
			ret = destBuf.writeUInt8(bCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bGender);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iCharacterType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Four bytes are reserved for the name length and backfilled once the name is written.
			// The length covers the terminator. Example: "abc" gives length 4 and 1+1+4+4+4 = 14
			// bytes in all.
			int szRoleNamePos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szRoleNameBegin = destBuf.getUsedSize();
			int szRoleNameLen = TdrTypeUtil.cstrlen(szRoleName);
			// A name of 48 or more bytes is rejected, because the terminator must still fit.
			if(szRoleNameLen >= LENGTH_szRoleName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szRoleName, szRoleNameLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The terminator is written explicitly and counted in the length.
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Writes at szRoleNamePos, the reserved slot, not at the current end.
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szRoleNameBegin), szRoleNamePos);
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
			ret = srcBuf.readUInt8(ref bCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bGender);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iCharacterType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			uint szRoleNameSize = 0;
			ret = srcBuf.readUInt32(ref szRoleNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The length must fit in the remaining input, must not exceed 48 and must be at least
			// 1 (the terminator alone).
			if((int)szRoleNameSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szRoleNameSize > LENGTH_szRoleName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szRoleNameSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			// A shorter array is replaced by a full 48-byte one, so any later name fits.
			if(szRoleName.GetLength(0) < (int)szRoleNameSize)
				szRoleName = new byte[LENGTH_szRoleName];
			ret = srcBuf.readCString(ref szRoleName, (int)szRoleNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The last byte must be NUL, and no earlier NUL may appear: the length must equal
			// cstrlen + 1.
			if(szRoleName[(int)szRoleNameSize - 1] != 0 || szRoleNameSize != TdrTypeUtil.cstrlen(szRoleName) + 1)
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
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readUInt8(ref bCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bGender);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iCharacterType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load uses the fixed layout with no length prefix. The name always takes 48 bytes, so
			// the struct is 54 bytes.
			if(szRoleName.GetLength(0) < (int)LENGTH_szRoleName)
				szRoleName = new byte[LENGTH_szRoleName];
			ret = srcBuf.readCString(ref szRoleName, (int)LENGTH_szRoleName);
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
			// Byte fields print as two-digit hex, ints as decimal.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", bCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", "0x{0:x2}", bGender);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterType]", "{0:d}", iCharacterType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", szRoleName);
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
			// Always reports that size info is not set.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
