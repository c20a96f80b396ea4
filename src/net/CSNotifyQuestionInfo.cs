namespace net
{
	/// <summary>
	/// Record made of a count, that many selection bytes, then three 32-bit ints. Packed size is 4
	/// + n + 12 bytes; for example, a count of 3 gives 19 bytes.
	/// </summary>
	public class CSNotifyQuestionInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iRightQuestionNum;
		public byte[] aiSelect;
		public int iQuestionNo;
		public int iQuestionSeq;
		public int iScore;

		public CSNotifyQuestionInfo()
		{
			// Sized to the maximum count of 100, so pack accepts any valid count without the
			// caller reallocating.
			aiSelect = new byte[100];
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
			// The count is written before it is range-checked, so a rejected count still leaves
			// four bytes in destBuf. The byte[] overload then leaves buffer and usedSize
			// unchanged.
			ret = destBuf.writeInt32(iRightQuestionNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(0 > iRightQuestionNum)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < iRightQuestionNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// A replacement array shorter than the count is rejected rather than padded. Only the
			// first iRightQuestionNum bytes are sent.
			if(aiSelect.Length < iRightQuestionNum)
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			for(int i = 0; i < iRightQuestionNum; ++i)
			{
				ret = destBuf.writeUInt8(aiSelect[i]);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			// These three fields follow the variable part, so their offset depends on the count.
			// With a count of 3, iQuestionNo starts at byte 7.
			ret = destBuf.writeInt32(iQuestionNo);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iQuestionSeq);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iScore);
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
			ret = srcBuf.readInt32(ref iRightQuestionNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(0 > iRightQuestionNum)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < iRightQuestionNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// The array is grown only when it is too small. A larger array from an earlier message
			// is kept, and bytes past the count keep their old values.
			if(aiSelect.Length < iRightQuestionNum)
				aiSelect = new byte[iRightQuestionNum];
			for(int i = 0; i < iRightQuestionNum; ++i)
			{
				ret = srcBuf.readUInt8(ref aiSelect[i]);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = srcBuf.readInt32(ref iQuestionNo);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iQuestionSeq);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iScore);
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
			ret = srcBuf.readInt32(ref iRightQuestionNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load reads a fixed 100 selection bytes whatever the count says, so a loaded record
			// always spans 4 + 100 + 12 = 116 bytes. The count is not range-checked on this path.
			if(aiSelect.Length < 100)
				aiSelect = new byte[100];
			for(int i = 0; i < 100; ++i)
			{
				ret = srcBuf.readUInt8(ref aiSelect[i]);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = srcBuf.readInt32(ref iQuestionNo);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iQuestionSeq);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iScore);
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
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRightQuestionNum]", "{0:d}", iRightQuestionNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The range check comes after the count is printed, so an out-of-range value still
			// appears in the output before the error is returned.
			if(0 > iRightQuestionNum)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < iRightQuestionNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aiSelect]", (int)iRightQuestionNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			for(int i = 0; i < iRightQuestionNum; ++i)
			{
				// Each selection is printed as two hex digits followed by a space; for example, 10
				// and 255 give "0x0a 0xff ". The separator then ends the line.
				ret = destBuf.sprintf("0x{0:x2} ", aiSelect[i]);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = destBuf.sprintf("{0}", separator);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iQuestionNo]", "{0:d}", iQuestionNo);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iQuestionSeq]", "{0:d}", iQuestionSeq);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iScore]", "{0:d}", iScore);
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
			// Always reports that this type defines no size info. The byte[] overload only checks
			// the buffer length first.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
