namespace net
{
	/// <summary>
	/// Survey reply: bAwardType, iResult, then szSurveyUrl as a NUL-terminated string in a 128-byte
	/// field.
	/// </summary>
	public class CSResGoSurvey : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte bAwardType;
		public int iResult;
		public static readonly uint LENGTH_szSurveyUrl = 128;
		public byte[] szSurveyUrl;

		public CSResGoSurvey()
		{
			szSurveyUrl = new byte[128];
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
			ret = destBuf.writeUInt8(bAwardType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iResult);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// A 4-byte length slot is reserved here and filled in after the string, because the
			// length is known only once the string is written.
			int szSurveyUrlPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szSurveyUrlBegin = destBuf.getUsedSize();
			int szSurveyUrlLen = TdrTypeUtil.cstrlen(szSurveyUrl);
			// At most 127 characters, leaving room for the terminator within the 128-byte field.
			if(szSurveyUrlLen >= LENGTH_szSurveyUrl)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szSurveyUrl, szSurveyUrlLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The terminator is written explicitly and counted in the length. For example, "abc"
			// gives a length of 4 and a body of 1+4+4+4 = 13 bytes.
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Back-fills the reserved slot with the byte count of the string plus its terminator.
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szSurveyUrlBegin), szSurveyUrlPos);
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
			ret = srcBuf.readUInt8(ref bAwardType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iResult);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			uint szSurveyUrlSize = 0;
			ret = srcBuf.readUInt32(ref szSurveyUrlSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The length is checked against the remaining input first, so an oversized length
			// fails before any copy.
			if((int)szSurveyUrlSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szSurveyUrlSize > LENGTH_szSurveyUrl)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			// Zero is rejected because even an empty string carries its terminator.
			if(1 > szSurveyUrlSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			// The array grows to the full 128 only when it is too small; otherwise it is reused.
			if(szSurveyUrl.GetLength(0) < (int)szSurveyUrlSize)
				szSurveyUrl = new byte[LENGTH_szSurveyUrl];
			ret = srcBuf.readCString(ref szSurveyUrl, (int)szSurveyUrlSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The last byte read must be the terminator and no earlier zero may occur, so the
			// prefix equals strlen + 1.
			if(szSurveyUrl[(int)szSurveyUrlSize - 1] != 0 || szSurveyUrlSize != TdrTypeUtil.cstrlen(szSurveyUrl) + 1)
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
			// load reads with endian conversion off, unlike unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readUInt8(ref bAwardType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iResult);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load has no length prefix and always reads the full 128-byte field.
			if(szSurveyUrl.GetLength(0) < (int)LENGTH_szSurveyUrl)
				szSurveyUrl = new byte[LENGTH_szSurveyUrl];
			ret = srcBuf.readCString(ref szSurveyUrl, (int)LENGTH_szSurveyUrl);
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
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAwardType]", "0x{0:x2}", bAwardType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSurveyUrl]", szSurveyUrl);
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
