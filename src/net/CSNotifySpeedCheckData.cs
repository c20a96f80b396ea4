namespace net
{
	/// <summary>
	/// Seven int32 fields (28 bytes) followed by szDisInfo. pack and unpack encode szDisInfo as a
	/// 4-byte length followed by the bytes including a terminating zero. load instead takes a fixed
	/// 128-byte block with no length, so the two read paths expect different layouts.
	/// </summary>
	public class CSNotifySpeedCheckData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iClientStartTime;
		public int iAtkCdMin;
		public int iAtkTotal;
		public int iClientEndTime;
		public int iDisTotal;
		public int iSkillTCdMin;
		public int iSkillTotal;
		public static readonly uint LENGTH_szDisInfo = 128;
		public byte[] szDisInfo;

		public CSNotifySpeedCheckData()
		{
			// The array holds up to 127 characters plus the terminating zero.
			szDisInfo = new byte[128];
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
			ret = destBuf.writeInt32(iClientStartTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iAtkCdMin);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iAtkTotal);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iClientEndTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iDisTotal);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iSkillTCdMin);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iSkillTotal);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The prefix position is remembered and 4 bytes are reserved. The real length is
			// written there once the string has been written.
			int szDisInfoPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szDisInfoBegin = destBuf.getUsedSize();
			int szDisInfoLen = TdrTypeUtil.cstrlen(szDisInfo);
			// The string and its terminator must fit in 128 bytes, so a length of 128 or more is
			// rejected.
			if(szDisInfoLen >= LENGTH_szDisInfo)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szDisInfo, szDisInfoLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The terminating zero counts toward the encoded length.
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The length is back-patched as the bytes written after the prefix. For example, "abc"
			// gives 3 + 1 = 4.
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szDisInfoBegin), szDisInfoPos);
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
			ret = srcBuf.readInt32(ref iClientStartTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iAtkCdMin);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iAtkTotal);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iClientEndTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iDisTotal);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iSkillTCdMin);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iSkillTotal);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			uint szDisInfoSize = 0;
			ret = srcBuf.readUInt32(ref szDisInfoSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Sizes above int.MaxValue turn negative in this cast and pass this test. The uint
			// limit check below still rejects them.
			if((int)szDisInfoSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szDisInfoSize > LENGTH_szDisInfo)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			// At least one byte is needed to hold the terminator.
			if(1 > szDisInfoSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			// An array a caller replaced with a shorter one is reallocated so the read fits.
			if(szDisInfo.GetLength(0) < (int)szDisInfoSize)
				szDisInfo = new byte[LENGTH_szDisInfo];
			ret = srcBuf.readCString(ref szDisInfo, (int)szDisInfoSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The last byte read must be zero and must be the first zero. For a size of 4,
			// 'a','b','c',0 passes, while 'a',0,'c',0 fails because the length before the first
			// zero is only 1.
			if(szDisInfo[(int)szDisInfoSize - 1] != 0 || szDisInfoSize != TdrTypeUtil.cstrlen(szDisInfo) + 1)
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
			ret = srcBuf.readInt32(ref iClientStartTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iAtkCdMin);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iAtkTotal);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iClientEndTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iDisTotal);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iSkillTCdMin);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iSkillTotal);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load reads the full 128 bytes and skips the length prefix and the terminator checks
			// that unpack applies.
			if(szDisInfo.GetLength(0) < (int)LENGTH_szDisInfo)
				szDisInfo = new byte[LENGTH_szDisInfo];
			ret = srcBuf.readCString(ref szDisInfo, (int)LENGTH_szDisInfo);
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
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iClientStartTime]", "{0:d}", iClientStartTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAtkCdMin]", "{0:d}", iAtkCdMin);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAtkTotal]", "{0:d}", iAtkTotal);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iClientEndTime]", "{0:d}", iClientEndTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDisTotal]", "{0:d}", iDisTotal);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillTCdMin]", "{0:d}", iSkillTCdMin);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillTotal]", "{0:d}", iSkillTotal);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// szDisInfo is printed as a string rather than as raw bytes.
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDisInfo]", szDisInfo);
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
			// Always reports that no size information is defined for this message.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
