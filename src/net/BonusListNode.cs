namespace net
{
	/// <summary>
	/// Wire layout: the 8-byte ullBonusGID, two single bytes, then the sender name as a 4-byte
	/// length prefix followed by its zero-terminated bytes. pack, unpack and load must keep the
	/// fields in this order.
	/// </summary>
	public class BonusListNode : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public ulong ullBonusGID;
		public byte bBonusStat;
		public byte bRangeType;
		/// <summary>
		/// Capacity in bytes including the terminating zero, so at most 47 visible bytes can be
		/// packed.
		/// </summary>
		public static readonly uint LENGTH_szSenderRoleName = 48;
		public byte[] szSenderRoleName;

		public BonusListNode()
		{
			// Same size as LENGTH_szSenderRoleName, so unpack and load reuse this array instead of
			// allocating a new one.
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
				// usedSize and buffer change only on success. After a failure the caller's values
				// are left as they were.
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Both versions are 1, so every cutVer ends up as 1. Zero and values above CURRVERSION
			// both mean "current".
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = destBuf.writeUInt64(ullBonusGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bBonusStat);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bRangeType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The length slot is reserved now and filled in once the string is written. Example:
			// "Bob" writes 3 bytes plus a zero, so the slot gets 4 and the record is 8+1+1+4+4 =
			// 18 bytes.
			int szSenderRoleNamePos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szSenderRoleNameBegin = destBuf.getUsedSize();
			int szSenderRoleNameLen = TdrTypeUtil.cstrlen(szSenderRoleName);
			// A name of 48 bytes or more would leave no room for the terminator.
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
			return ret;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			// usedSize is set even on failure and shows how far reading got before the error.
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
			ret = srcBuf.readUInt64(ref ullBonusGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bBonusStat);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bRangeType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			uint szSenderRoleNameSize = 0;
			ret = srcBuf.readUInt32(ref szSenderRoleNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The bounds checks come before any allocation or read. A prefix above int.MaxValue
			// turns negative in this cast and passes here, but the 48-byte limit below still
			// rejects it.
			if((int)szSenderRoleNameSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szSenderRoleNameSize > LENGTH_szSenderRoleName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szSenderRoleNameSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			// This is reached only if the array was replaced by a shorter one. The size is already
			// known to be at most 48, so the new array always fits.
			if(szSenderRoleName.GetLength(0) < (int)szSenderRoleNameSize)
				szSenderRoleName = new byte[LENGTH_szSenderRoleName];
			ret = srcBuf.readCString(ref szSenderRoleName, (int)szSenderRoleNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The prefix must count exactly the string plus one terminator. A zero byte earlier in
			// the field, or a non-zero last byte, is rejected.
			if(szSenderRoleName[(int)szSenderRoleNameSize - 1] != 0 || szSenderRoleNameSize != TdrTypeUtil.cstrlen(szSenderRoleName) + 1)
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
			// load reads a different layout from unpack. The name is a fixed 48-byte field with no
			// length prefix and no terminator check, 58 bytes in all, so it does not match what
			// pack writes.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readUInt64(ref ullBonusGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bBonusStat);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bRangeType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szSenderRoleName.GetLength(0) < (int)LENGTH_szSenderRoleName)
				szSenderRoleName = new byte[LENGTH_szSenderRoleName];
			ret = srcBuf.readCString(ref szSenderRoleName, (int)LENGTH_szSenderRoleName);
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
			// IDs print in decimal and single bytes as two hex digits, e.g. 5 shows as 0x05.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBonusGID]", "{0:d}", ullBonusGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBonusStat]", "0x{0:x2}", bBonusStat);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRangeType]", "0x{0:x2}", bRangeType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSenderRoleName]", szSenderRoleName);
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
			// This type declares no size-info field, so this always returns the error and leaves
			// sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
