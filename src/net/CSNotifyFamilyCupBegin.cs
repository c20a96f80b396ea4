namespace net
{
	/// <summary>
	/// Each name travels as a 4-byte length followed by the string and its terminating zero. The
	/// two 8-byte IDs come after both names.
	/// </summary>
	public class CSNotifyFamilyCupBegin : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public static readonly uint LENGTH_szGuestFamilyName = 48;
		public byte[] szGuestFamilyName;
		public static readonly uint LENGTH_szHostFamilyName = 48;
		public byte[] szHostFamilyName;
		public ulong ullGuestFamilyGID;
		public ulong ullHostFamilyGID;

		public CSNotifyFamilyCupBegin()
		{
			// Both arrays start at LENGTH size (48), enough for 47 name bytes plus the zero. pack,
			// unpack and load use them without a null check.
			szGuestFamilyName = new byte[48];
			szHostFamilyName = new byte[48];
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
			// 0 or a value above CURRVERSION becomes CURRVERSION. With both constants at 1 the
			// error branch below cannot be reached yet.
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			// The length slot is reserved before the string because its value is only known once
			// the string and zero have been written. It is filled in afterwards at this remembered
			// position.
			int szGuestFamilyNamePos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szGuestFamilyNameBegin = destBuf.getUsedSize();
			int szGuestFamilyNameLen = TdrTypeUtil.cstrlen(szGuestFamilyName);
			// At most 47 content bytes are accepted, so the field, terminator included, never
			// exceeds 48.
			if(szGuestFamilyNameLen >= LENGTH_szGuestFamilyName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szGuestFamilyName, szGuestFamilyNameLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The stored length counts the terminator. "abc" gives 3 + 1 = 4, so the field takes 4
			// + 4 = 8 bytes on the wire.
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szGuestFamilyNameBegin), szGuestFamilyNamePos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The host name uses the same reserve, write and backfill steps as the guest name.
			int szHostFamilyNamePos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szHostFamilyNameBegin = destBuf.getUsedSize();
			int szHostFamilyNameLen = TdrTypeUtil.cstrlen(szHostFamilyName);
			if(szHostFamilyNameLen >= LENGTH_szHostFamilyName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szHostFamilyName, szHostFamilyNameLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szHostFamilyNameBegin), szHostFamilyNamePos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt64(ullGuestFamilyGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt64(ullHostFamilyGID);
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
			// usedSize is set even when unpack fails.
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
			uint szGuestFamilyNameSize = 0;
			ret = srcBuf.readUInt32(ref szGuestFamilyNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// A size whose int cast is negative passes this check, but the LENGTH check below
			// still rejects it.
			if((int)szGuestFamilyNameSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szGuestFamilyNameSize > LENGTH_szGuestFamilyName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			// A size of 0 is refused because even an empty name carries its terminating zero.
			if(1 > szGuestFamilyNameSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			// An array shorter than the announced size is replaced before reading into it.
			if(szGuestFamilyName.GetLength(0) < (int)szGuestFamilyNameSize)
				szGuestFamilyName = new byte[LENGTH_szGuestFamilyName];
			ret = srcBuf.readCString(ref szGuestFamilyName, (int)szGuestFamilyNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The last byte must be zero and must also be the first zero. For example, size 4
			// holding "ab" plus two zeros gives cstrlen 2, and 2 + 1 ≠ 4, so it is refused.
			if(szGuestFamilyName[(int)szGuestFamilyNameSize - 1] != 0 || szGuestFamilyNameSize != TdrTypeUtil.cstrlen(szGuestFamilyName) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			uint szHostFamilyNameSize = 0;
			ret = srcBuf.readUInt32(ref szHostFamilyNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if((int)szHostFamilyNameSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szHostFamilyNameSize > LENGTH_szHostFamilyName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szHostFamilyNameSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			if(szHostFamilyName.GetLength(0) < (int)szHostFamilyNameSize)
				szHostFamilyName = new byte[LENGTH_szHostFamilyName];
			ret = srcBuf.readCString(ref szHostFamilyName, (int)szHostFamilyNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szHostFamilyName[(int)szHostFamilyNameSize - 1] != 0 || szHostFamilyNameSize != TdrTypeUtil.cstrlen(szHostFamilyName) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			// The IDs are read only after both names have passed their checks.
			ret = srcBuf.readUInt64(ref ullGuestFamilyGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullHostFamilyGID);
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
			// load reads each name as a fixed 48-byte block with no length prefix and no
			// terminator check. Its layout therefore differs from unpack's: 48 + 48 + 8 + 8 = 112
			// bytes.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			if(szGuestFamilyName.GetLength(0) < (int)LENGTH_szGuestFamilyName)
				szGuestFamilyName = new byte[LENGTH_szGuestFamilyName];
			ret = srcBuf.readCString(ref szGuestFamilyName, (int)LENGTH_szGuestFamilyName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szHostFamilyName.GetLength(0) < (int)LENGTH_szHostFamilyName)
				szHostFamilyName = new byte[LENGTH_szHostFamilyName];
			ret = srcBuf.readCString(ref szHostFamilyName, (int)LENGTH_szHostFamilyName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullGuestFamilyGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullHostFamilyGID);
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
			// printString is given the whole array. Which bytes end up printed is decided inside
			// printString.
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGuestFamilyName]", szGuestFamilyName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szHostFamilyName]", szHostFamilyName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullGuestFamilyGID]", "{0:d}", ullGuestFamilyGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullHostFamilyGID]", "{0:d}", ullHostFamilyGID);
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
