namespace net
{
	/// <summary>
	/// Holds up to 100 QQMusicUrl entries, of which only the first dwUrlNum are serialised by pack
	/// and unpack. It also holds szSongID, a NUL-terminated string in a 128-byte field.
	/// </summary>
	public class CSResGetQQMusicUrl : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public uint dwUrlNum;
		public QQMusicUrl[] astSongUrlList;
		public static readonly uint LENGTH_szSongID = 128;
		public byte[] szSongID;

		/// <summary>
		/// Preallocates all 100 entries and the 128-byte ID, so pack and load can index them
		/// directly.
		/// </summary>
		public CSResGetQQMusicUrl()
		{
			astSongUrlList = new QQMusicUrl[100];
			for(int i = 0; i < 100; ++i)
				astSongUrlList[i] = new QQMusicUrl();
			szSongID = new byte[128];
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
			// The count is written before it is range-checked. A count above 100 therefore fails
			// with these 4 bytes already in destBuf.
			ret = destBuf.writeUInt32(dwUrlNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(100 < dwUrlNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			if(astSongUrlList.Length < (int)dwUrlNum)
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			// Only the first dwUrlNum entries are packed, in index order.
			for(int i = 0; i < (int)dwUrlNum; ++i)
			{
				ret = astSongUrlList[i].pack(ref destBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			// Reserves a 4-byte length slot here and fills it in at szSongIDPos once the string
			// has been written.
			int szSongIDPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szSongIDBegin = destBuf.getUsedSize();
			int szSongIDLen = TdrTypeUtil.cstrlen(szSongID);
			// At most 127 characters fit, because the terminator takes the 128th byte.
			if(szSongIDLen >= LENGTH_szSongID)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szSongID, szSongIDLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The stored length counts the terminator: "abc" stores 4, making the whole field 8
			// bytes.
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szSongIDBegin), szSongIDPos);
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
			ret = srcBuf.readUInt32(ref dwUrlNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(100 < dwUrlNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// The array is replaced only when it is too small. A reused array keeps entries beyond
			// dwUrlNum from earlier calls.
			if(astSongUrlList.Length < (int)dwUrlNum)
			{
				astSongUrlList = new QQMusicUrl[(int)dwUrlNum];
				for(int i = 0; i < (int)dwUrlNum; ++i)
					astSongUrlList[i] = new QQMusicUrl();
			}
			for(int i = 0; i < (int)dwUrlNum; ++i)
			{
				ret = astSongUrlList[i].unpack(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			uint szSongIDSize = 0;
			ret = srcBuf.readUInt32(ref szSongIDSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The length must fit in the bytes left, be at most 128, and be at least 1 so the
			// terminator is present.
			if((int)szSongIDSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szSongIDSize > LENGTH_szSongID)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szSongIDSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			if(szSongID.GetLength(0) < (int)szSongIDSize)
				szSongID = new byte[LENGTH_szSongID];
			ret = srcBuf.readCString(ref szSongID, (int)szSongIDSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The last byte must be 0 and no earlier byte may be 0. For example, size 4 requires
			// exactly three non-zero bytes followed by 0.
			if(szSongID[(int)szSongIDSize - 1] != 0 || szSongIDSize != TdrTypeUtil.cstrlen(szSongID) + 1)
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
			ret = srcBuf.readUInt32(ref dwUrlNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load uses a fixed layout: all 100 entries are read whatever dwUrlNum holds.
			if(astSongUrlList.Length < 100)
			{
				astSongUrlList = new QQMusicUrl[100];
				for(int i = 0; i < 100; ++i)
					astSongUrlList[i] = new QQMusicUrl();
			}
			for(int i = 0; i < 100; ++i)
			{
				ret = astSongUrlList[i].load(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			if(szSongID.GetLength(0) < (int)LENGTH_szSongID)
				szSongID = new byte[LENGTH_szSongID];
			// The song ID is read as a fixed 128 bytes with no length prefix, unlike unpack.
			ret = srcBuf.readCString(ref szSongID, (int)LENGTH_szSongID);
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
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUrlNum]", "{0:d}", dwUrlNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// A count above 100 stops the output right after the count line.
			if(100 < dwUrlNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i = 0; i < (int)dwUrlNum; ++i)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSongUrlList]", i, true);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				// Entries are indented one level deeper. A negative indent is passed on unchanged.
				ret = astSongUrlList[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSongID]", szSongID);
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
