namespace net
{
	/// <summary>
	/// Notification payload of five single-byte fields and a NUL-terminated string of up to 127
	/// characters in a 128-byte array. pack/unpack use a length-prefixed string, while load reads a
	/// fixed 128-byte block, so data from one pair can't be read by the other.
	/// </summary>
	public class CSNotifyFamilyCupTime : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte bEndDay;
		public byte bEndMon;
		public byte bStartDay;
		public byte bStartMon;
		public byte bWeekDay;
		public static readonly uint LENGTH_szTimePeriod = 128;
		public byte[] szTimePeriod;

		public CSNotifyFamilyCupTime()
		{
			// The array is kept at the full 128 bytes so load can fill it whole and pack can scan
			// it for the terminator.
			szTimePeriod = new byte[128];
		}
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// buffer and usedSize change only when packing succeeds. A size larger than the array
			// is rejected, not clipped.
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
			// Both versions are 1, so a cutVer of 0 or above 1 becomes 1, and the check below
			// never fails.
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			// The wire order is end day, end month, start day, start month, weekday. unpack and
			// load read in this same order, so reordering here breaks both.
			ret = destBuf.writeUInt8(bEndDay);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bEndMon);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bStartDay);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bStartMon);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bWeekDay);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The 4-byte length sits before the string but is known only after the string is
			// written, so its position is saved and filled in at the end.
			int szTimePeriodPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szTimePeriodBegin = destBuf.getUsedSize();
			int szTimePeriodLen = TdrTypeUtil.cstrlen(szTimePeriod);
			// The limit leaves room for the terminator: 127 characters plus NUL fill the 128
			// bytes, and 128 characters are rejected.
			if(szTimePeriodLen >= LENGTH_szTimePeriod)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szTimePeriod, szTimePeriodLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The stored length counts the terminator. For example, "9-12" stores 5, and the whole
			// field takes 9 bytes with its prefix.
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szTimePeriodBegin), szTimePeriodPos);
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
			// usedSize is set even on failure, and then shows how far reading got.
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
			ret = srcBuf.readUInt8(ref bEndDay);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bEndMon);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bStartDay);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bStartMon);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bWeekDay);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			uint szTimePeriodSize = 0;
			ret = srcBuf.readUInt32(ref szTimePeriodSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// All length checks run before any bytes are copied. The length must fit what is left,
			// be at most 128, and be at least 1 for the terminator.
			if((int)szTimePeriodSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szTimePeriodSize > LENGTH_szTimePeriod)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szTimePeriodSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			// A caller may have replaced the array with a shorter one, so it is regrown to full
			// length before reading.
			if(szTimePeriod.GetLength(0) < (int)szTimePeriodSize)
				szTimePeriod = new byte[LENGTH_szTimePeriod];
			ret = srcBuf.readCString(ref szTimePeriod, (int)szTimePeriodSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Rejects a string whose last byte isn't NUL or that has an earlier NUL. After this,
			// the length always equals characters plus one.
			if(szTimePeriod[(int)szTimePeriodSize - 1] != 0 || szTimePeriodSize != TdrTypeUtil.cstrlen(szTimePeriod) + 1)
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
			// The endian setting is changed on the caller's buffer before the version check, and
			// it stays changed even if that check fails.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readUInt8(ref bEndDay);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bEndMon);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bStartDay);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bStartMon);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bWeekDay);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load has no length prefix and always consumes exactly 128 bytes for the string.
			if(szTimePeriod.GetLength(0) < (int)LENGTH_szTimePeriod)
				szTimePeriod = new byte[LENGTH_szTimePeriod];
			ret = srcBuf.readCString(ref szTimePeriod, (int)LENGTH_szTimePeriod);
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
			// Byte fields print as two hex digits, so 10 shows as 0x0a.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bEndDay]", "0x{0:x2}", bEndDay);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bEndMon]", "0x{0:x2}", bEndMon);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStartDay]", "0x{0:x2}", bStartDay);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStartMon]", "0x{0:x2}", bStartMon);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bWeekDay]", "0x{0:x2}", bWeekDay);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTimePeriod]", szTimePeriod);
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
		/// This message defines no size field, so this overload always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
