namespace net
{
	/// <summary>
	/// Response with up to 10 ItemInfo entries and two silver amounts. pack and unpack carry only
	/// the first iItemCnt entries; load always reads all 10 slots.
	/// </summary>
	public class CSResSaodangPWorldLevel : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iItemCnt;
		public ItemInfo[] astItemInfo;
		public int iBindSilver;
		public int iSilver;

		public CSResSaodangPWorldLevel()
		{
			// All 10 slots are filled so pack and load can index any of them without a null check.
			astItemInfo = new ItemInfo[10];
			for(int i = 0; i < 10; ++i)
				astItemInfo[i] = new ItemInfo();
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
			// The count goes out before it is validated, so on a range error destBuf has already
			// taken the four count bytes; the byte[] wrapper then leaves usedSize unchanged.
			ret = destBuf.writeInt32(iItemCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// iItemCnt must lie in 0..10: -1 gives MINUS_REFER_VALUE and 11 gives
			// REFER_SURPASS_COUNT.
			if(0 > iItemCnt)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(10 < iItemCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// Catches a caller-supplied array shorter than the count. With a count of 0 no entries
			// are written and iBindSilver follows the count directly.
			if(astItemInfo.Length < iItemCnt)
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			for(int i = 0; i < iItemCnt; ++i)
			{
				ret = astItemInfo[i].pack(ref destBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = destBuf.writeInt32(iBindSilver);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iSilver);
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
			ret = srcBuf.readInt32(ref iItemCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(0 > iItemCnt)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(10 < iItemCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// The array only grows here and never shrinks. When the count is below the array
			// length, slots past iItemCnt keep what they held before.
			if(astItemInfo.Length < iItemCnt)
			{
				// Grown to exactly iItemCnt, which can be fewer than 10; a later load replaces it
				// with a 10-slot array.
				astItemInfo = new ItemInfo[iItemCnt];
				for(int i = 0; i < iItemCnt; ++i)
					astItemInfo[i] = new ItemInfo();
			}
			for(int i = 0; i < iItemCnt; ++i)
			{
				ret = astItemInfo[i].unpack(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = srcBuf.readInt32(ref iBindSilver);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iSilver);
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
			ret = srcBuf.readInt32(ref iItemCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load uses a fixed layout: all 10 slots are read whatever iItemCnt holds, and the
			// count is not range-checked here.
			if(astItemInfo.Length < 10)
			{
				astItemInfo = new ItemInfo[10];
				for(int i = 0; i < 10; ++i)
					astItemInfo[i] = new ItemInfo();
			}
			for(int i = 0; i < 10; ++i)
			{
				ret = astItemInfo[i].load(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = srcBuf.readInt32(ref iBindSilver);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iSilver);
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
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemCnt]", "{0:d}", iItemCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The count line is already printed when a range error returns, so the output string
			// is cut short at that point.
			if(0 > iItemCnt)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(10 < iItemCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i = 0; i < iItemCnt; ++i)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItemInfo]", i, true);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = astItemInfo[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBindSilver]", "{0:d}", iBindSilver);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSilver]", "{0:d}", iSilver);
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
			// Size info is not set for this type, so this always returns the error.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
