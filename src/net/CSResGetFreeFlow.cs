namespace net
{
	/// <summary>
	/// Layout used by pack and unpack: bIsFree (1 byte), a 4-byte length, the szDomain bytes
	/// including the terminating zero, then dwCCType (4 bytes). For "abc" that is 1 + 4 + 4 + 4 =
	/// 13 bytes.
	/// </summary>
	public class CSResGetFreeFlow : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte bIsFree;
		public static readonly uint LENGTH_szDomain = 128;
		public byte[] szDomain;
		public uint dwCCType;

		public CSResGetFreeFlow()
		{
			szDomain = new byte[128];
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
			ret = destBuf.writeUInt8(bIsFree);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Keeps the offset of the length slot, which is filled in once the string has been
			// written.
			int szDomainPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szDomainBegin = destBuf.getUsedSize();
			int szDomainLen = TdrTypeUtil.cstrlen(szDomain);
			// The field holds at most 127 characters plus the terminating zero.
			if(szDomainLen >= LENGTH_szDomain)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szDomain, szDomainLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The back-patched length counts the string and its trailing zero, so "abc" gives 4.
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szDomainBegin), szDomainPos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32(dwCCType);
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
			ret = srcBuf.readUInt8(ref bIsFree);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			uint szDomainSize = 0;
			ret = srcBuf.readUInt32(ref szDomainSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// A length above int.MaxValue turns negative in this cast and passes this test. The
			// LENGTH_szDomain test below still rejects it, so both tests are needed.
			if((int)szDomainSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szDomainSize > LENGTH_szDomain)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szDomainSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			if(szDomain.GetLength(0) < (int)szDomainSize)
				szDomain = new byte[LENGTH_szDomain];
			ret = srcBuf.readCString(ref szDomain, (int)szDomainSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The last byte must be zero and no zero may come earlier. A length of 4 holding
			// "ab\0\0" gives cstrlen 2, and 2 + 1 != 4.
			if(szDomain[(int)szDomainSize - 1] != 0 || szDomainSize != TdrTypeUtil.cstrlen(szDomain) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			ret = srcBuf.readUInt32(ref dwCCType);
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
			ret = srcBuf.readUInt8(ref bIsFree);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load has no length prefix and always reads all 128 bytes of szDomain.
			if(szDomain.GetLength(0) < (int)LENGTH_szDomain)
				szDomain = new byte[LENGTH_szDomain];
			ret = srcBuf.readCString(ref szDomain, (int)LENGTH_szDomain);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt32(ref dwCCType);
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
			// Byte fields print as two hex digits, so a bIsFree of 1 appears as 0x01.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsFree]", "0x{0:x2}", bIsFree);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDomain]", szDomain);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCCType]", "{0:d}", dwCCType);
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
