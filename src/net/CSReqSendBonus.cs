namespace net
{
	/// <summary>
	/// Body layout: bEquipType and bRangeType as one byte each, iBonusValue and iLevel as four
	/// bytes each, szBonusDescription as a length-prefixed C string, then wBonusPortionNum as two
	/// bytes.
	/// </summary>
	public class CSReqSendBonus : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte bEquipType;
		public byte bRangeType;
		public int iBonusValue;
		public int iLevel;
		public static readonly uint LENGTH_szBonusDescription = 100;
		public byte[] szBonusDescription;
		public ushort wBonusPortionNum;

		public CSReqSendBonus()
		{
			// Sized to LENGTH_szBonusDescription, which leaves room for 99 characters plus the
			// terminating zero.
			szBonusDescription = new byte[100];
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
			ret = destBuf.writeUInt8(bEquipType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bRangeType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iBonusValue);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The 4-byte length is reserved first and filled in once the string's size is known.
			// It counts the characters plus the terminating zero. For "abc" it holds 4, and the
			// whole body is 1+1+4+4+4+4+2 = 20 bytes.
			int szBonusDescriptionPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szBonusDescriptionBegin = destBuf.getUsedSize();
			int szBonusDescriptionLen = TdrTypeUtil.cstrlen(szBonusDescription);
			// cstrlen stops at the first zero byte, so only the text before it is sent. At most 99
			// characters are allowed.
			if(szBonusDescriptionLen >= LENGTH_szBonusDescription)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szBonusDescription, szBonusDescriptionLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The terminator is written separately because writeCString is given only the
			// character count.
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szBonusDescriptionBegin), szBonusDescriptionPos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt16(wBonusPortionNum);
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
			ret = srcBuf.readUInt8(ref bEquipType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bRangeType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iBonusValue);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			uint szBonusDescriptionSize = 0;
			ret = srcBuf.readUInt32(ref szBonusDescriptionSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Checks run in this order: the prefix must fit in the remaining input, be at most
			// 100, and be at least 1. An empty string therefore still arrives as a single zero
			// byte.
			if((int)szBonusDescriptionSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szBonusDescriptionSize > LENGTH_szBonusDescription)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szBonusDescriptionSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			// The public field may have been replaced by a shorter array, so a fresh full-size
			// array is allocated instead of reading past its end.
			if(szBonusDescription.GetLength(0) < (int)szBonusDescriptionSize)
				szBonusDescription = new byte[LENGTH_szBonusDescription];
			ret = srcBuf.readCString(ref szBonusDescription, (int)szBonusDescriptionSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The last byte must be zero and there must be no earlier zero. For example, "ab\0c\0"
			// with prefix 5 gives cstrlen 2, and 2+1 is not 5, so it is rejected.
			if(szBonusDescription[(int)szBonusDescriptionSize - 1] != 0 || szBonusDescriptionSize != TdrTypeUtil.cstrlen(szBonusDescription) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			ret = srcBuf.readUInt16(ref wBonusPortionNum);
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
			ret = srcBuf.readUInt8(ref bEquipType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bRangeType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iBonusValue);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load expects a different layout from the one pack writes: there is no length prefix,
			// and the description is read as a fixed 100-byte block, giving a 112-byte body.
			if(szBonusDescription.GetLength(0) < (int)LENGTH_szBonusDescription)
				szBonusDescription = new byte[LENGTH_szBonusDescription];
			ret = srcBuf.readCString(ref szBonusDescription, (int)LENGTH_szBonusDescription);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt16(ref wBonusPortionNum);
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
			// Byte fields print as two hex digits; the integers print in decimal.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bEquipType]", "0x{0:x2}", bEquipType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRangeType]", "0x{0:x2}", bRangeType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusValue]", "{0:d}", iBonusValue);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBonusDescription]", szBonusDescription);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBonusPortionNum]", "{0:d}", wBonusPortionNum);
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
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
