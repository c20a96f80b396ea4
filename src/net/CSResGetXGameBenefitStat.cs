namespace net
{
	/// <summary>
	/// Benefit-stat reply: a one-byte count, up to 100 entries, then three 64-bit values. With
	/// bActNum 0 the body is 1+8+8+8 = 25 bytes.
	/// </summary>
	public class CSResGetXGameBenefitStat : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte bActNum;
		public XGameBenefitStat[] astBenefitStat;
		public long llReturnBindGold;
		public long llTotalSaveCnt;
		public ulong ullBindQQ;

		public CSResGetXGameBenefitStat()
		{
			// All 100 slots are filled so that pack and load can index any entry without a null
			// check.
			astBenefitStat = new XGameBenefitStat[100];
			for(int i = 0; i < 100; ++i)
				astBenefitStat[i] = new XGameBenefitStat();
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
			// The count byte is written before the range check. A count above 100 still fails
			// after one byte went out, and the wrapper then leaves usedSize untouched.
			ret = destBuf.writeUInt8(bActNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// 100 is the fixed capacity, matching the constructor and load.
			if(100 < bActNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// This fails only when astBenefitStat has been replaced by an array shorter than
			// bActNum.
			if(astBenefitStat.Length < (int)bActNum)
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			// Only the first bActNum entries go on the wire; the rest are ignored.
			for(int i = 0; i < (int)bActNum; ++i)
			{
				ret = astBenefitStat[i].pack(ref destBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = destBuf.writeInt64(llReturnBindGold);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt64(llTotalSaveCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt64(ullBindQQ);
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
			ret = srcBuf.readUInt8(ref bActNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(100 < bActNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// An array that is already long enough is reused, so entries past bActNum keep their
			// previous contents.
			if(astBenefitStat.Length < (int)bActNum)
			{
				// The new array is sized exactly to bActNum. A later pack with a larger count can
				// then fail the array-length check.
				astBenefitStat = new XGameBenefitStat[(int)bActNum];
				for(int i = 0; i < (int)bActNum; ++i)
					astBenefitStat[i] = new XGameBenefitStat();
			}
			for(int i = 0; i < (int)bActNum; ++i)
			{
				ret = astBenefitStat[i].unpack(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = srcBuf.readInt64(ref llReturnBindGold);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt64(ref llTotalSaveCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullBindQQ);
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
			// load reads with endian conversion off, unlike unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readUInt8(ref bActNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load ignores bActNum for layout and always reads all 100 entries, so its input has a
			// fixed size.
			if(astBenefitStat.Length < 100)
			{
				astBenefitStat = new XGameBenefitStat[100];
				for(int i = 0; i < 100; ++i)
					astBenefitStat[i] = new XGameBenefitStat();
			}
			for(int i = 0; i < 100; ++i)
			{
				ret = astBenefitStat[i].load(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = srcBuf.readInt64(ref llReturnBindGold);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt64(ref llTotalSaveCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullBindQQ);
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
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bActNum]", "0x{0:x2}", bActNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(100 < bActNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i = 0; i < (int)bActNum; ++i)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBenefitStat]", i, true);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				// A negative indent is passed through unchanged. Otherwise nested entries print
				// one level deeper.
				ret = astBenefitStat[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llReturnBindGold]", "{0:d}", llReturnBindGold);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llTotalSaveCnt]", "{0:d}", llTotalSaveCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBindQQ]", "{0:d}", ullBindQQ);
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
		/// Always reports that no size info is set.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
