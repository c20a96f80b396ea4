namespace net
{
	/// <summary>
	/// Variable-length message. It holds an 8-bit state, an entry count, that many FlagHPInfo
	/// entries (at most 100), then an 8-bit country id and a 32-bit map id.
	/// </summary>
	public class CSNotifyFlagNpcHP : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte bAttackStat;
		public int iNpcNum;
		public FlagHPInfo[] astNpcInfo;
		public byte bCountryID;
		public int iMapID;

		public CSNotifyFlagNpcHP()
		{
			// All 100 slots are filled up front, so any index below the maximum count refers to an
			// existing FlagHPInfo.
			astNpcInfo = new FlagHPInfo[100];
			for(int i = 0; i < 100; ++i)
				astNpcInfo[i] = new FlagHPInfo();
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
			ret = destBuf.writeUInt8(bAttackStat);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The count is written before it is range-checked, so a rejected count has already
			// reached destBuf.
			ret = destBuf.writeInt32(iNpcNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// iNpcNum must lie in 0..100. For example, 101 gives TDR_ERR_REFER_SURPASS_COUNT and
			// -1 gives TDR_ERR_MINUS_REFER_VALUE.
			if(0 > iNpcNum)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < iNpcNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// Covers an astNpcInfo that was replaced by an array shorter than iNpcNum.
			if(astNpcInfo.Length < iNpcNum)
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			// Only the first iNpcNum entries are packed. With iNpcNum 3, slots 3..99 are not
			// written.
			for(int i = 0; i < iNpcNum; ++i)
			{
				ret = astNpcInfo[i].pack(ref destBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = destBuf.writeUInt8(bCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iMapID);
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
			ret = srcBuf.readUInt8(ref bAttackStat);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iNpcNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(0 > iNpcNum)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < iNpcNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// The array is grown only when it is too short and is never shrunk, so slots past
			// iNpcNum can still hold entries from an earlier message.
			if(astNpcInfo.Length < iNpcNum)
			{
				astNpcInfo = new FlagHPInfo[iNpcNum];
				for(int i = 0; i < iNpcNum; ++i)
					astNpcInfo[i] = new FlagHPInfo();
			}
			// The wire order here is count, entries, country, map, and it must stay the same as in
			// pack.
			for(int i = 0; i < iNpcNum; ++i)
			{
				ret = astNpcInfo[i].unpack(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = srcBuf.readUInt8(ref bCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iMapID);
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
			ret = srcBuf.readUInt8(ref bAttackStat);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iNpcNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load uses a fixed layout. All 100 entries are read whatever iNpcNum says, and
			// iNpcNum is not range-checked on this path.
			if(astNpcInfo.Length < 100)
			{
				astNpcInfo = new FlagHPInfo[100];
				for(int i = 0; i < 100; ++i)
					astNpcInfo[i] = new FlagHPInfo();
			}
			for(int i = 0; i < 100; ++i)
			{
				ret = astNpcInfo[i].load(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = srcBuf.readUInt8(ref bCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iMapID);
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
			// Byte fields print as two hex digits, so 10 shows as 0x0a.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttackStat]", "0x{0:x2}", bAttackStat);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNpcNum]", "{0:d}", iNpcNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The count is printed before it is checked, so an out-of-range count still appears in
			// the output ahead of the error.
			if(0 > iNpcNum)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < iNpcNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i = 0; i < iNpcNum; ++i)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astNpcInfo]", i, true);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				// A negative indent is passed through unchanged. Otherwise each entry is printed
				// one level deeper than its label.
				ret = astNpcInfo[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", bCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapID]", "{0:d}", iMapID);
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
