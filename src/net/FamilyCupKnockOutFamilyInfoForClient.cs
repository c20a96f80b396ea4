namespace net
{
	/// <summary>
	/// In pack/unpack the layout is: country byte, two strings each with a 4-byte length and a NUL
	/// terminator, score, fight power, result byte. load reads the names as fixed 48-byte fields
	/// instead.
	/// </summary>
	public class FamilyCupKnockOutFamilyInfoForClient : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte bCountryID;
		/// <summary>
		/// The capacity includes the terminator, so a name holds at most 47 content bytes.
		/// </summary>
		public static readonly uint LENGTH_szFamilyName = 48;
		public byte[] szFamilyName;
		public static readonly uint LENGTH_szMasterName = 48;
		public byte[] szMasterName;
		public int iScore;
		public int iFightPower;
		public byte bResult;

		public FamilyCupKnockOutFamilyInfoForClient()
		{
			szFamilyName = new byte[48];
			szMasterName = new byte[48];
		}
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// buffer and usedSize are assigned only when packing succeeds.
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
			// The position is saved, 4 bytes are reserved, and the string plus terminator are
			// written. The length is then written back at the saved position. It counts the
			// terminator, so "abc" is stored as 4.
			int szFamilyNamePos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szFamilyNameBegin = destBuf.getUsedSize();
			int szFamilyNameLen = TdrTypeUtil.cstrlen(szFamilyName);
			// The check is >= rather than > because a 48-byte name would leave no room for the
			// terminator within LENGTH_szFamilyName.
			if(szFamilyNameLen >= LENGTH_szFamilyName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szFamilyName, szFamilyNameLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The terminator is written separately because writeCString is given the length
			// without it.
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szFamilyNameBegin), szFamilyNamePos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szMasterNamePos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szMasterNameBegin = destBuf.getUsedSize();
			int szMasterNameLen = TdrTypeUtil.cstrlen(szMasterName);
			if(szMasterNameLen >= LENGTH_szMasterName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szMasterName, szMasterNameLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The same reserve-then-backfill sequence as the family name, so the master name's
			// length also includes its terminator.
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szMasterNameBegin), szMasterNamePos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iScore);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iFightPower);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bResult);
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
			uint szFamilyNameSize = 0;
			ret = srcBuf.readUInt32(ref szFamilyNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The size is checked against the bytes left before anything is read. A prefix above
			// int.MaxValue turns negative in this cast and is then stopped by the
			// LENGTH_szFamilyName check below.
			if((int)szFamilyNameSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szFamilyNameSize > LENGTH_szFamilyName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			// A size of 0 is rejected because even an empty name carries its terminator.
			if(1 > szFamilyNameSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			// The array is replaced only when it is shorter than the incoming size, and it is then
			// always 48 bytes long.
			if(szFamilyName.GetLength(0) < (int)szFamilyNameSize)
				szFamilyName = new byte[LENGTH_szFamilyName];
			ret = srcBuf.readCString(ref szFamilyName, (int)szFamilyNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The last byte must be NUL and there must be no earlier NUL. A size of 4 requires
			// cstrlen to be 3.
			if(szFamilyName[(int)szFamilyNameSize - 1] != 0 || szFamilyNameSize != TdrTypeUtil.cstrlen(szFamilyName) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			uint szMasterNameSize = 0;
			ret = srcBuf.readUInt32(ref szMasterNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if((int)szMasterNameSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szMasterNameSize > LENGTH_szMasterName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szMasterNameSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			if(szMasterName.GetLength(0) < (int)szMasterNameSize)
				szMasterName = new byte[LENGTH_szMasterName];
			ret = srcBuf.readCString(ref szMasterName, (int)szMasterNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szMasterName[(int)szMasterNameSize - 1] != 0 || szMasterNameSize != TdrTypeUtil.cstrlen(szMasterName) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			ret = srcBuf.readInt32(ref iScore);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iFightPower);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bResult);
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
			// load takes exactly 48 bytes per name, with no length prefix and no terminator check,
			// so its input is not the format pack writes.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readUInt8(ref bCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szFamilyName.GetLength(0) < (int)LENGTH_szFamilyName)
				szFamilyName = new byte[LENGTH_szFamilyName];
			ret = srcBuf.readCString(ref szFamilyName, (int)LENGTH_szFamilyName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szMasterName.GetLength(0) < (int)LENGTH_szMasterName)
				szMasterName = new byte[LENGTH_szMasterName];
			ret = srcBuf.readCString(ref szMasterName, (int)LENGTH_szMasterName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iScore);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iFightPower);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bResult);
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
			// Byte fields are printed as two-digit hex and int fields as decimal.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", bCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFamilyName]", szFamilyName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMasterName]", szMasterName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iScore]", "{0:d}", iScore);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFightPower]", "{0:d}", iFightPower);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "0x{0:x2}", bResult);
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
