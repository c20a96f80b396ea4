namespace net
{
	/// <summary>
	/// Signin notice message. pack, unpack and load all use one field order: stBigAward,
	/// iTodayAwardCnt, the award list, bHaveBigAward, bHaveTomorrowAward, iCurrDay,
	/// stTomorrowAward. All three must change together, or the reader falls out of step with the
	/// bytes.
	/// </summary>
	public class CSNotifyBeginnerSigninInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public CSSigninAwardNode stBigAward;
		public int iTodayAwardCnt;
		public CSSigninAwardNode[] astTodayAward;
		public byte bHaveBigAward;
		public byte bHaveTomorrowAward;
		public int iCurrDay;
		public CSSigninAwardNode stTomorrowAward;

		/// <summary>
		/// All 100 award slots are allocated up front. pack can then index any count up to the cap,
		/// and load can fill every slot without a null entry.
		/// </summary>
		public CSNotifyBeginnerSigninInfo()
		{
			stBigAward = new CSSigninAwardNode();
			astTodayAward = new CSSigninAwardNode[100];
			for(int i = 0; i < 100; ++i)
				astTodayAward[i] = new CSSigninAwardNode();
			stTomorrowAward = new CSSigninAwardNode();
		}
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		/// <summary>
		/// buffer and usedSize are written back only when packing succeeds. On failure the caller's
		/// values are left as they were.
		/// </summary>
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
			// A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION. For example, 0
			// becomes 1 and 5 becomes 1. With both versions at 1, every call ends up packing
			// version 1.
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = stBigAward.pack(ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iTodayAwardCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(0 > iTodayAwardCnt)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < iTodayAwardCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// The constructor's array has 100 slots, so this only trips if astTodayAward was
			// replaced with a shorter array.
			if(astTodayAward.Length < iTodayAwardCnt)
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			// Only the first iTodayAwardCnt nodes are written. Slots past the count never reach
			// the wire.
			for(int i = 0; i < iTodayAwardCnt; ++i)
			{
				ret = astTodayAward[i].pack(ref destBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = destBuf.writeUInt8(bHaveBigAward);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bHaveTomorrowAward);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iCurrDay);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = stTomorrowAward.pack(ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Unlike pack, usedSize is set even when unpacking fails, so it reports how far reading
		/// got.
		/// </summary>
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
			ret = stBigAward.unpack(ref srcBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iTodayAwardCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The count comes from the wire, so it is range-checked before any array is touched. A
			// value of -1 or 101 stops here.
			if(0 > iTodayAwardCnt)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < iTodayAwardCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// The array only ever grows. If it is already long enough it is reused, and slots past
			// the new count keep whatever they held before.
			if(astTodayAward.Length < iTodayAwardCnt)
			{
				astTodayAward = new CSSigninAwardNode[iTodayAwardCnt];
				for(int i = 0; i < iTodayAwardCnt; ++i)
					astTodayAward[i] = new CSSigninAwardNode();
			}
			for(int i = 0; i < iTodayAwardCnt; ++i)
			{
				ret = astTodayAward[i].unpack(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = srcBuf.readUInt8(ref bHaveBigAward);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bHaveTomorrowAward);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iCurrDay);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = stTomorrowAward.unpack(ref srcBuf, cutVer);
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
			// srcBuf is passed by ref, so this setting stays on the caller's buffer after load
			// returns.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = stBigAward.load(ref srcBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iTodayAwardCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load uses a fixed-size layout. It always reads 100 nodes whatever iTodayAwardCnt
			// says, so the array must have at least 100 slots first.
			if(astTodayAward.Length < 100)
			{
				astTodayAward = new CSSigninAwardNode[100];
				for(int i = 0; i < 100; ++i)
					astTodayAward[i] = new CSSigninAwardNode();
			}
			for(int i = 0; i < 100; ++i)
			{
				ret = astTodayAward[i].load(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = srcBuf.readUInt8(ref bHaveBigAward);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bHaveTomorrowAward);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iCurrDay);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = stTomorrowAward.load(ref srcBuf, cutVer);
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
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBigAward]", true);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// A negative indent is passed down unchanged. Otherwise nested fields go one level
			// deeper, so indent 2 becomes 3.
			ret = stBigAward.visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTodayAwardCnt]", "{0:d}", iTodayAwardCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The count line has already been printed when this check runs. A bad count therefore
			// leaves partial output before the error.
			if(0 > iTodayAwardCnt)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < iTodayAwardCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i = 0; i < iTodayAwardCnt; ++i)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTodayAward]", i, true);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = astTodayAward[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHaveBigAward]", "0x{0:x2}", bHaveBigAward);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHaveTomorrowAward]", "0x{0:x2}", bHaveTomorrowAward);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurrDay]", "{0:d}", iCurrDay);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTomorrowAward]", true);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = stTomorrowAward.visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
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
		/// <summary>
		/// This type carries no size information, so this overload always returns the error.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
