namespace net
{
	/// <summary>
	/// Country state record. The layout is two 32-bit ints, an unsigned count bCountryNum, that
	/// many WarCountryState entries (at most 100), then four more 32-bit ints.
	/// </summary>
	public class CSResWarCountryState : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iStartTime;
		public int iTextID;
		public byte bCountryNum;
		public WarCountryState[] astWarCountryState;
		public int iAttackCountry;
		public int iDefenceCountry;
		public int iCanLaunchWarTime;
		public int iTripodApplyCountrySilver;

		public CSResWarCountryState()
		{
			// 100 instances back the cap that pack enforces on bCountryNum.
			astWarCountryState = new WarCountryState[100];
			for(int i = 0; i < 100; ++i)
				astWarCountryState[i] = new WarCountryState();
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
			ret = destBuf.writeInt32(iStartTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iTextID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The count byte is written before its checks, so a rejected count still leaves one
			// byte in destBuf.
			ret = destBuf.writeUInt8(bCountryNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// bCountryNum is unsigned, so only the upper bound needs checking. Values from 101 to
			// 255 are rejected.
			if(100 < bCountryNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// This catches an array shorter than the declared count, for example after the field
			// is replaced with a smaller array.
			if(astWarCountryState.Length < (int)bCountryNum)
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			for(int i = 0; i < (int)bCountryNum; ++i)
			{
				ret = astWarCountryState[i].pack(ref destBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			// The trailing ints come after the variable-length block, so their offset depends on
			// the count. With 3 entries, they start after 4 + 4 + 1 bytes plus three
			// WarCountryState encodings.
			ret = destBuf.writeInt32(iAttackCountry);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iDefenceCountry);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iCanLaunchWarTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iTripodApplyCountrySilver);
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
			ret = srcBuf.readInt32(ref iStartTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iTextID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bCountryNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(100 < bCountryNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// The array is grown only when the received count exceeds its length. A longer array
			// keeps entries from earlier reads beyond bCountryNum.
			if(astWarCountryState.Length < (int)bCountryNum)
			{
				astWarCountryState = new WarCountryState[(int)bCountryNum];
				for(int i = 0; i < (int)bCountryNum; ++i)
					astWarCountryState[i] = new WarCountryState();
			}
			for(int i = 0; i < (int)bCountryNum; ++i)
			{
				ret = astWarCountryState[i].unpack(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = srcBuf.readInt32(ref iAttackCountry);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iDefenceCountry);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iCanLaunchWarTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iTripodApplyCountrySilver);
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
			ret = srcBuf.readInt32(ref iStartTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iTextID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bCountryNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load uses the fixed layout. All 100 entries are read whatever bCountryNum says, so
			// the four trailing ints sit after the full block.
			if(astWarCountryState.Length < 100)
			{
				astWarCountryState = new WarCountryState[100];
				for(int i = 0; i < 100; ++i)
					astWarCountryState[i] = new WarCountryState();
			}
			for(int i = 0; i < 100; ++i)
			{
				ret = astWarCountryState[i].load(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = srcBuf.readInt32(ref iAttackCountry);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iDefenceCountry);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iCanLaunchWarTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iTripodApplyCountrySilver);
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
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartTime]", "{0:d}", iStartTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTextID]", "{0:d}", iTextID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The count is printed before its cap check, so an oversized value is shown and then
			// the error is returned.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryNum]", "0x{0:x2}", bCountryNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(100 < bCountryNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i = 0; i < (int)bCountryNum; ++i)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astWarCountryState]", i, true);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				// Nested entries are indented one level deeper. A negative indent is passed
				// through unchanged.
				ret = astWarCountryState[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttackCountry]", "{0:d}", iAttackCountry);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDefenceCountry]", "{0:d}", iDefenceCountry);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCanLaunchWarTime]", "{0:d}", iCanLaunchWarTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTripodApplyCountrySilver]", "{0:d}", iTripodApplyCountrySilver);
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
			// This type has no size info. The error code is returned unconditionally.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
