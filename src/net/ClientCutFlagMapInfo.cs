namespace net
{
	/// <summary>
	/// The fixed part is bCountryID, bStat, iMapID and bOccupyCountryID (7 bytes). It is followed
	/// by szOccupyFamilyName, a zero-terminated string of at most 48 bytes including the
	/// terminator.
	/// </summary>
	public class ClientCutFlagMapInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte bCountryID;
		public byte bStat;
		public int iMapID;
		public byte bOccupyCountryID;
		public static readonly uint LENGTH_szOccupyFamilyName = 48;
		public byte[] szOccupyFamilyName;

		public ClientCutFlagMapInfo()
		{
			// Allocated at full capacity, so unpack and load reallocate only if a caller has
			// swapped in a shorter array.
			szOccupyFamilyName = new byte[48];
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
			ret = destBuf.writeUInt8(bCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bStat);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iMapID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bOccupyCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Remember where the 4-byte length prefix goes. Its value is known only after the
			// string has been written.
			int szOccupyFamilyNamePos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szOccupyFamilyNameBegin = destBuf.getUsedSize();
			int szOccupyFamilyNameLen = TdrTypeUtil.cstrlen(szOccupyFamilyName);
			// At most 47 characters, leaving room for the terminator written below.
			if(szOccupyFamilyNameLen >= LENGTH_szOccupyFamilyName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szOccupyFamilyName, szOccupyFamilyNameLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The terminator is written separately because writeCString is given only the length
			// before it.
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Back-patches the prefix with the byte count including the terminator. For "abc" that
			// is 4, so the field takes 8 bytes on the wire.
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szOccupyFamilyNameBegin), szOccupyFamilyNamePos);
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
			ret = srcBuf.readUInt8(ref bCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bStat);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iMapID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bOccupyCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			uint szOccupyFamilyNameSize = 0;
			ret = srcBuf.readUInt32(ref szOccupyFamilyNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// This check runs before the 48-byte limit. A prefix of 0x80000000 becomes negative in
			// the int cast and passes here, but the limit check below stops it.
			if((int)szOccupyFamilyNameSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szOccupyFamilyNameSize > LENGTH_szOccupyFamilyName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			// At least one byte is needed to hold the terminator.
			if(1 > szOccupyFamilyNameSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			if(szOccupyFamilyName.GetLength(0) < (int)szOccupyFamilyNameSize)
				szOccupyFamilyName = new byte[LENGTH_szOccupyFamilyName];
			// Reading overwrites the array in place, so a later length failure leaves the new
			// bytes in it.
			ret = srcBuf.readCString(ref szOccupyFamilyName, (int)szOccupyFamilyNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The last byte must be zero and no earlier byte may be. For size 4 with bytes
			// "ab\0\0", cstrlen is 2 and 2 + 1 != 4, so it fails.
			if(szOccupyFamilyName[(int)szOccupyFamilyNameSize - 1] != 0 || szOccupyFamilyNameSize != TdrTypeUtil.cstrlen(szOccupyFamilyName) + 1)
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
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readUInt8(ref bCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bStat);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iMapID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bOccupyCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load reads the string as a fixed 48-byte field with no length prefix and no
			// terminator check. Its layout therefore differs from what pack writes.
			if(szOccupyFamilyName.GetLength(0) < (int)LENGTH_szOccupyFamilyName)
				szOccupyFamilyName = new byte[LENGTH_szOccupyFamilyName];
			ret = srcBuf.readCString(ref szOccupyFamilyName, (int)LENGTH_szOccupyFamilyName);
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
			// Byte fields print as two hex digits. iMapID prints as decimal.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", bCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStat]", "0x{0:x2}", bStat);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapID]", "{0:d}", iMapID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOccupyCountryID]", "0x{0:x2}", bOccupyCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOccupyFamilyName]", szOccupyFamilyName);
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
			// Always this error. No size info is defined for this type.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
