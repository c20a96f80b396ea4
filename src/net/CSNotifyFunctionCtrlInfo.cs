namespace net
{
	/// <summary>
	/// Variable-length list: an int32 count followed by that many int32 IDs, at most 100. Packed
	/// size is 4 + 4*count, so a count of 3 gives 16 bytes. load instead always consumes 404 bytes.
	/// </summary>
	public class CSNotifyFunctionCtrlInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iFunctionCtrlCnt;
		public int[] aiFunctionID;

		public CSNotifyFunctionCtrlInfo()
		{
			// A capacity of 100 matches the upper bound checked on the count in pack, unpack and
			// visualize.
			aiFunctionID = new int[100];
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
			// The count is written before it is validated. If a check below fails, its 4 bytes are
			// already in destBuf.
			ret = destBuf.writeInt32(iFunctionCtrlCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(0 > iFunctionCtrlCnt)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < iFunctionCtrlCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// Checks against the current array, because the caller may have shrunk or replaced it.
			// The count must not exceed what aiFunctionID holds.
			if(aiFunctionID.Length < iFunctionCtrlCnt)
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			for(int i = 0; i < iFunctionCtrlCnt; ++i)
			{
				ret = destBuf.writeInt32(aiFunctionID[i]);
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
			ret = srcBuf.readInt32(ref iFunctionCtrlCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(0 > iFunctionCtrlCnt)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < iFunctionCtrlCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// The array only grows and never shrinks. Slots past the new count keep values from
			// earlier use.
			if(aiFunctionID.Length < iFunctionCtrlCnt)
				aiFunctionID = new int[iFunctionCtrlCnt];
			for(int i = 0; i < iFunctionCtrlCnt; ++i)
			{
				ret = srcBuf.readInt32(ref aiFunctionID[i]);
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
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			// Unlike unpack, load applies no range check to the count. It always reads all 100
			// entries whatever the count says: 4 + 100*4 = 404 bytes.
			ret = srcBuf.readInt32(ref iFunctionCtrlCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Restores full capacity if the array was replaced with a shorter one, since the loop
			// below indexes all 100 slots.
			if(aiFunctionID.Length < 100)
				aiFunctionID = new int[100];
			for(int i = 0; i < 100; ++i)
			{
				ret = srcBuf.readInt32(ref aiFunctionID[i]);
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
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFunctionCtrlCnt]", "{0:d}", iFunctionCtrlCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The range checks come before the array is printed. An out-of-range count therefore
			// leaves only the count line in destBuf.
			if(0 > iFunctionCtrlCnt)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < iFunctionCtrlCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aiFunctionID]", (int)iFunctionCtrlCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Each ID is followed by a space, and one separator ends the list. For example, IDs 7
			// and 9 print as "7 9 " plus the separator.
			for(int i = 0; i < iFunctionCtrlCnt; ++i)
			{
				ret = destBuf.sprintf("{0:d} ", aiFunctionID[i]);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = destBuf.sprintf("{0}", separator);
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
