namespace net
{
	/// <summary>
	/// Notify message laid out as an 8-byte llAddExp, a 1-byte bShowType, a 1-byte signed count
	/// bCnt, then bCnt ExpInfo entries; bCnt 3 gives a 10-byte header followed by three entries.
	/// </summary>
	public class CSNotifyAddExp : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public long llAddExp;
		public byte bShowType;
		public sbyte bCnt;
		public ExpInfo[] stExpInfo;

		public CSNotifyAddExp()
		{
			// 100 entries are preallocated, matching the upper bound that pack and unpack place on
			// bCnt.
			stExpInfo = new ExpInfo[100];
			for(int i = 0; i < 100; ++i)
				stExpInfo[i] = new ExpInfo();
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
			// buffer and usedSize change only on success.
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
			// A cutVer of 0, or above CURRVERSION, becomes CURRVERSION, and the same value is
			// passed to every ExpInfo.
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = destBuf.writeInt64(llAddExp);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bShowType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The count is written before its range check, so a rejected count is already in
			// destBuf; the byte[] wrapper then leaves usedSize untouched.
			ret = destBuf.writeInt8(bCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// bCnt is an sbyte, so it can be negative or as high as 127; only 0 to 100 is
			// accepted.
			if(0 > bCnt)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < bCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// pack never resizes the array; it must already hold at least bCnt entries.
			if(stExpInfo.Length < (int)bCnt)
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			for(int i = 0; i < (int)bCnt; ++i)
			{
				ret = stExpInfo[i].pack(ref destBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			return ret;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			// Set even on failure, to show how far reading got.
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
			ret = srcBuf.readInt64(ref llAddExp);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bShowType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt8(ref bCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(0 > bCnt)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < bCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// A shorter array is replaced by one of exactly bCnt entries; a longer one is reused,
			// and entries past bCnt keep their old contents.
			if(stExpInfo.Length < (int)bCnt)
			{
				stExpInfo = new ExpInfo[(int)bCnt];
				for(int i = 0; i < (int)bCnt; ++i)
					stExpInfo[i] = new ExpInfo();
			}
			for(int i = 0; i < (int)bCnt; ++i)
			{
				ret = stExpInfo[i].unpack(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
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
			// Byte-order conversion on srcBuf is switched off before any read and not restored.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readInt64(ref llAddExp);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bShowType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt8(ref bCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Unlike unpack, load reads all 100 entries whatever bCnt says, and bCnt is not
			// range-checked here; the array is regrown to 100 if unpack left it shorter.
			if(stExpInfo.Length < 100)
			{
				stExpInfo = new ExpInfo[100];
				for(int i = 0; i < 100; ++i)
					stExpInfo[i] = new ExpInfo();
			}
			for(int i = 0; i < 100; ++i)
			{
				ret = stExpInfo[i].load(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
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
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llAddExp]", "{0:d}", llAddExp);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bShowType]", "0x{0:x2}", bShowType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Printed in hex, so a count of 12 appears as 0x0c.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", bCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Same 0 to 100 range as pack; only the first bCnt entries are printed, each labelled
			// with its index.
			if(0 > bCnt)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < bCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i = 0; i < (int)bCnt; ++i)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stExpInfo]", i, true);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = stExpInfo[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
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
