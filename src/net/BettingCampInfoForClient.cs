namespace net
{
	/// <summary>
	/// pack/unpack layout is two BettingMoneyInfoForClient records, an 8-byte camp id, a 4-byte
	/// length prefix followed by the NUL-terminated name, then a 4-byte int. load reads the name
	/// instead as a fixed 48-byte field with no prefix.
	/// </summary>
	public class BettingCampInfoForClient : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public BettingMoneyInfoForClient[] astBettingMoneyInfo;
		public ulong ullCampID;
		public static readonly uint LENGTH_szCampName = 48;
		public byte[] szCampName;
		public int iSuportNum;

		public BettingCampInfoForClient()
		{
			// Exactly two entries are allocated. load always reads two by index, so the array must
			// keep at least two elements.
			astBettingMoneyInfo = new BettingMoneyInfoForClient[2];
			for(int i = 0; i < 2; ++i)
				astBettingMoneyInfo[i] = new BettingMoneyInfoForClient();
			// 48 bytes holds at most 47 name bytes plus the terminator.
			szCampName = new byte[48];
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
			// Every element is packed, so the record count on the wire follows the array's length.
			for(int i = 0; i < astBettingMoneyInfo.Length; ++i)
			{
				ret = astBettingMoneyInfo[i].pack(ref destBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = destBuf.writeUInt64(ullCampID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The length prefix position is remembered and 4 bytes are reserved for it; the prefix
			// is filled in after the string is written.
			int szCampNamePos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szCampNameBegin = destBuf.getUsedSize();
			int szCampNameLen = TdrTypeUtil.cstrlen(szCampName);
			// The length excludes the terminator, so 47 is the longest name accepted. At 48 or
			// more nothing is written for the name.
			if(szCampNameLen >= LENGTH_szCampName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szCampName, szCampNameLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The prefix counts name bytes plus the terminator, e.g. "abc" gives 3 + 1 = 4.
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szCampNameBegin), szCampNamePos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iSuportNum);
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
			if(astBettingMoneyInfo.Length < astBettingMoneyInfo.Length)
			{
				astBettingMoneyInfo = new BettingMoneyInfoForClient[astBettingMoneyInfo.Length];
				for(int i = 0; i < astBettingMoneyInfo.Length; ++i)
					astBettingMoneyInfo[i] = new BettingMoneyInfoForClient();
			}
			for(int i = 0; i < astBettingMoneyInfo.Length; ++i)
			{
				ret = astBettingMoneyInfo[i].unpack(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = srcBuf.readUInt64(ref ullCampID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			uint szCampNameSize = 0;
			ret = srcBuf.readUInt32(ref szCampNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The prefix must fit in the remaining input and be at most 48. It must also be at
			// least 1, because even an empty name carries its terminator.
			if((int)szCampNameSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szCampNameSize > LENGTH_szCampName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szCampNameSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			// The existing array is reused when it is large enough for the incoming bytes.
			if(szCampName.GetLength(0) < (int)szCampNameSize)
				szCampName = new byte[LENGTH_szCampName];
			ret = srcBuf.readCString(ref szCampName, (int)szCampNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The last byte must be the terminator and no earlier NUL may appear. For "abc" the
			// prefix must be exactly 4.
			if(szCampName[(int)szCampNameSize - 1] != 0 || szCampNameSize != TdrTypeUtil.cstrlen(szCampName) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			ret = srcBuf.readInt32(ref iSuportNum);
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
			if(2 < 2)
			{
				astBettingMoneyInfo = new BettingMoneyInfoForClient[2];
				for(int i = 0; i < 2; ++i)
					astBettingMoneyInfo[i] = new BettingMoneyInfoForClient();
			}
			for(int i = 0; i < 2; ++i)
			{
				ret = astBettingMoneyInfo[i].load(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = srcBuf.readUInt64(ref ullCampID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szCampName.GetLength(0) < (int)LENGTH_szCampName)
				szCampName = new byte[LENGTH_szCampName];
			// All 48 bytes are read whatever the name's actual length is, so load and unpack
			// expect different layouts for this field.
			ret = srcBuf.readCString(ref szCampName, (int)LENGTH_szCampName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iSuportNum);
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
			for(int i = 0; i < astBettingMoneyInfo.Length; ++i)
			{
				// Prints the array label with index i before the nested record.
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBettingMoneyInfo]", i, true);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				// A negative indent is passed on unchanged; otherwise nested records print one
				// level deeper.
				ret = astBettingMoneyInfo[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullCampID]", "{0:d}", ullCampID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szCampName]", szCampName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSuportNum]", "{0:d}", iSuportNum);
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
			// No size field is defined; always returns HAVE_NOT_SET_SIZEINFO.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
