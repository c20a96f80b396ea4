namespace net
{
	/// <summary>
	/// Request carrying a member count, up to 40 JieYiMemberInfo entries, and a name of at most 48
	/// bytes including its terminating zero.
	/// </summary>
	public class CSReqCommitJieYiTask : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public ushort wMemberNum;
		public JieYiMemberInfo[] astMemberList;
		public static readonly uint LENGTH_szName = 48;
		public byte[] szName;

		public CSReqCommitJieYiTask()
		{
			// Both arrays are allocated at full capacity up front. pack can then index any count
			// up to 40, and load can fill all 40 slots.
			astMemberList = new JieYiMemberInfo[40];
			for(int i = 0; i < 40; ++i)
				astMemberList[i] = new JieYiMemberInfo();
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
			// The count is written before it is range-checked. If it exceeds 40, pack fails with
			// those 2 bytes already in destBuf.
			ret = destBuf.writeUInt16(wMemberNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(40 < wMemberNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			if(astMemberList.Length < (int)wMemberNum)
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			// Only the first wMemberNum entries are sent. Slots past the count are not packed.
			for(int i = 0; i < (int)wMemberNum; ++i)
			{
				ret = astMemberList[i].pack(ref destBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			// A 4-byte length slot is reserved here and filled in at szNamePos once the string has
			// been written.
			int szNamePos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szNameBegin = destBuf.getUsedSize();
			int szNameLen = TdrTypeUtil.cstrlen(szName);
			// The text must leave room for the terminator, so it can hold at most 47 characters.
			if(szNameLen >= LENGTH_szName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szName, szNameLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The length covers the text plus its terminator. For example, "abc" gives 3 + 1 = 4.
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szNameBegin), szNamePos);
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
			ret = srcBuf.readUInt16(ref wMemberNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// A count above 40 is rejected before any entry is read.
			if(40 < wMemberNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// The array is replaced only when it is too small. Entries beyond wMemberNum keep
			// whatever they held before.
			if(astMemberList.Length < (int)wMemberNum)
			{
				astMemberList = new JieYiMemberInfo[(int)wMemberNum];
				for(int i = 0; i < (int)wMemberNum; ++i)
					astMemberList[i] = new JieYiMemberInfo();
			}
			for(int i = 0; i < (int)wMemberNum; ++i)
			{
				ret = astMemberList[i].unpack(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			uint szNameSize = 0;
			ret = srcBuf.readUInt32(ref szNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The name length must fit in the remaining bytes. It must be at most 48 and at least
			// 1, so there is room for the terminator.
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
			// The last byte must be zero and no earlier byte may be zero. For example, size 4
			// holding "ab\0\0" fails because cstrlen is 2 and 2 + 1 is not 4.
			if(szName[(int)szNameSize - 1] != 0 || szNameSize != TdrTypeUtil.cstrlen(szName) + 1)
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
			ret = srcBuf.readUInt16(ref wMemberNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load uses a fixed layout: all 40 entries are read whatever wMemberNum holds.
			if(astMemberList.Length < 40)
			{
				astMemberList = new JieYiMemberInfo[40];
				for(int i = 0; i < 40; ++i)
					astMemberList[i] = new JieYiMemberInfo();
			}
			for(int i = 0; i < 40; ++i)
			{
				ret = astMemberList[i].load(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			if(szName.GetLength(0) < (int)LENGTH_szName)
				szName = new byte[LENGTH_szName];
			// The name is read as exactly 48 bytes with no length prefix, unlike in unpack.
			ret = srcBuf.readCString(ref szName, (int)LENGTH_szName);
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
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMemberNum]", "{0:d}", wMemberNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// A count above 40 stops the output after the count line.
			if(40 < wMemberNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i = 0; i < (int)wMemberNum; ++i)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMemberList]", i, true);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				// Entries are indented one level deeper, so indent 2 becomes 3. A negative indent
				// is passed on unchanged.
				ret = astMemberList[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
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
