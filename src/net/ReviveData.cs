namespace net
{
	/// <summary>
	/// Record with two NUL-terminated byte strings. pack and unpack write each string with a 4-byte
	/// length prefix. load instead reads each string as a fixed-width block with no prefix, so the
	/// two layouts cannot be mixed.
	/// </summary>
	public class ReviveData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Declaration order here is the wire order in pack, unpack and load alike; reordering
		/// fields changes the byte layout.
		/// </summary>
		public byte bType;
		public byte bFreeFlag;
		public int iCnt;
		public uint iSilver;
		public uint iMoneyType;
		/// <summary>
		/// Capacity includes the terminator, so at most 63 text bytes fit.
		/// </summary>
		public static readonly uint LENGTH_szText = 64;
		public byte[] szText;
		public byte bCountryID;
		public uint iLastTime;
		public uint iMapID;
		public static readonly uint LENGTH_szDescText = 128;
		public byte[] szDescText;

		public ReviveData()
		{
			szText = new byte[64];
			szDescText = new byte[128];
		}
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A zero-length buffer, or a size larger than the array, is rejected before any byte
			// is written.
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if(ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are replaced only on success; on failure the caller's values
				// are left untouched.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above CURRVERSION is treated as CURRVERSION. While both constants
			// are 1, every cutVer normalizes to 1.
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = destBuf.writeUInt8(bType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bFreeFlag);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32(iSilver);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32(iMoneyType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Four bytes are held for the string length and back-filled below once the written
			// byte count is known.
			int szTextPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szTextBegin = destBuf.getUsedSize();
			int szTextLen = TdrTypeUtil.cstrlen(szText);
			// The text must leave room for the terminator: 63 bytes is accepted, 64 is rejected.
			if(szTextLen >= LENGTH_szText)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szText, szTextLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The prefix counts the text plus its terminator. For "abc", cstrlen is 3, four bytes
			// follow the prefix, and the prefix is 4.
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szTextBegin), szTextPos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32(iLastTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32(iMapID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// With both strings empty, pack emits 33 bytes: 14 fixed, 5 for the first string, 9
			// fixed, 5 for the second.
			int szDescTextPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szDescTextBegin = destBuf.getUsedSize();
			int szDescTextLen = TdrTypeUtil.cstrlen(szDescText);
			if(szDescTextLen >= LENGTH_szDescText)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szDescText, szDescTextLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szDescTextBegin), szDescTextPos);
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
			// usedSize is set even when unpacking fails, so it then reports how far reading got.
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
			ret = srcBuf.readUInt8(ref bType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bFreeFlag);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt32(ref iSilver);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt32(ref iMoneyType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			uint szTextSize = 0;
			ret = srcBuf.readUInt32(ref szTextSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The prefix is checked against the remaining input, then against capacity. A prefix
			// of 0 is rejected because even an empty string carries its terminator.
			if((int)szTextSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szTextSize > LENGTH_szText)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szTextSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			// The array is regrown only if a caller replaced it with a shorter one.
			if(szText.GetLength(0) < (int)szTextSize)
				szText = new byte[LENGTH_szText];
			ret = srcBuf.readCString(ref szText, (int)szTextSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The last byte must be NUL and must be the first NUL. For example, prefix 4 with
			// "ab\0\0" gives cstrlen 2, so 3 ≠ 4 and the data is rejected.
			if(szText[(int)szTextSize - 1] != 0 || szTextSize != TdrTypeUtil.cstrlen(szText) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			ret = srcBuf.readUInt8(ref bCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt32(ref iLastTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt32(ref iMapID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			uint szDescTextSize = 0;
			ret = srcBuf.readUInt32(ref szDescTextSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if((int)szDescTextSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szDescTextSize > LENGTH_szDescText)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szDescTextSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			if(szDescText.GetLength(0) < (int)szDescTextSize)
				szDescText = new byte[LENGTH_szDescText];
			ret = srcBuf.readCString(ref szDescText, (int)szDescTextSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szDescText[(int)szDescTextSize - 1] != 0 || szDescTextSize != TdrTypeUtil.cstrlen(szDescText) + 1)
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
		/// <summary>
		/// Fixed layout with no length prefixes: 14 + 64 + 9 + 128 = 215 bytes. disableEndian
		/// changes the caller's srcBuf, not a copy. Terminators are not checked here.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readUInt8(ref bType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bFreeFlag);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt32(ref iSilver);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt32(ref iMoneyType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szText.GetLength(0) < (int)LENGTH_szText)
				szText = new byte[LENGTH_szText];
			ret = srcBuf.readCString(ref szText, (int)LENGTH_szText);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt32(ref iLastTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt32(ref iMapID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szDescText.GetLength(0) < (int)LENGTH_szDescText)
				szDescText = new byte[LENGTH_szDescText];
			ret = srcBuf.readCString(ref szDescText, (int)LENGTH_szDescText);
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
			// Byte fields print as two hex digits; all other fields print in decimal.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFreeFlag]", "0x{0:x2}", bFreeFlag);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCnt]", "{0:d}", iCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSilver]", "{0:d}", iSilver);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoneyType]", "{0:d}", iMoneyType);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szText]", szText);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", bCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastTime]", "{0:d}", iLastTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapID]", "{0:d}", iMapID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDescText]", szDescText);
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
		/// Size info is never defined for this type, so both overloads end in
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
