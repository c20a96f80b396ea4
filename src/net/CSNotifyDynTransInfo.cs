namespace net
{
	/// <summary>
	/// Carries up to 100 CSDynTransInfo entries, and iDynTransCnt gives how many of astDynTransInfo
	/// count.
	/// </summary>
	public class CSNotifyDynTransInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iDynTransCnt;
		public CSDynTransInfo[] astDynTransInfo;

		public CSNotifyDynTransInfo()
		{
			// All 100 slots get an object, so later loops over any prefix never meet null.
			astDynTransInfo = new CSDynTransInfo[100];
			for(int i = 0; i < 100; ++i)
				astDynTransInfo[i] = new CSDynTransInfo();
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
				// Outputs are updated only when pack succeeds, and a failure leaves buffer and
				// usedSize untouched.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0, or anything above CURRVERSION, is treated as CURRVERSION, and below
			// BASEVERSION is an error.
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			// The count reaches destBuf before it is checked, so those four bytes are written even
			// when a later check fails.
			ret = destBuf.writeInt32(iDynTransCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(0 > iDynTransCnt)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < iDynTransCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// pack never resizes, so a count beyond the array length is refused.
			if(astDynTransInfo.Length < iDynTransCnt)
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			for(int i = 0; i < iDynTransCnt; ++i)
			{
				ret = astDynTransInfo[i].pack(ref destBuf, cutVer);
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
			// usedSize is set whether or not unpack succeeded.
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
			ret = srcBuf.readInt32(ref iDynTransCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(0 > iDynTransCnt)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < iDynTransCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// The array is reallocated only if too short, sized to exactly the count. A longer one
			// is reused, so entries past the count keep their old contents.
			if(astDynTransInfo.Length < iDynTransCnt)
			{
				astDynTransInfo = new CSDynTransInfo[iDynTransCnt];
				for(int i = 0; i < iDynTransCnt; ++i)
					astDynTransInfo[i] = new CSDynTransInfo();
			}
			for(int i = 0; i < iDynTransCnt; ++i)
			{
				ret = astDynTransInfo[i].unpack(ref srcBuf, cutVer);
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
			// Only load disables endian handling on srcBuf, and unpack leaves it as is.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readInt32(ref iDynTransCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(astDynTransInfo.Length < 100)
			{
				astDynTransInfo = new CSDynTransInfo[100];
				for(int i = 0; i < 100; ++i)
					astDynTransInfo[i] = new CSDynTransInfo();
			}
			// The loop covers all 100 slots regardless of iDynTransCnt, so load reads a fixed-size
			// block.
			for(int i = 0; i < 100; ++i)
			{
				ret = astDynTransInfo[i].load(ref srcBuf, cutVer);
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
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDynTransCnt]", "{0:d}", iDynTransCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(0 > iDynTransCnt)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < iDynTransCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i = 0; i < iDynTransCnt; ++i)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDynTransInfo]", i, true);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				// Children get indent + 1 unless indent is negative, which is passed on as is.
				ret = astDynTransInfo[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			return ret;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// No null test precedes GetLength, so a null buffer throws.
			if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			return getSizeInfo(srcBuf, ref sizeInfo);
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Size info is never set for this type.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
