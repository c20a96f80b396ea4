namespace net
{
	/// <summary>
	/// Packed layout: six strings, each with a 4-byte length prefix and a zero terminator, in
	/// declaration order, then the 8-byte ullRoleID. pack and unpack must keep the same order.
	/// </summary>
	public class CSReqDirectLogin : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Each LENGTH_ value includes the terminator, so the usable length is one less, e.g. 19
		/// characters for szCodeVersion.
		/// </summary>
		public static readonly uint LENGTH_szCodeVersion = 20;
		public byte[] szCodeVersion;
		public static readonly uint LENGTH_szDeviceID = 512;
		public byte[] szDeviceID;
		public static readonly uint LENGTH_szPayToken = 1024;
		public byte[] szPayToken;
		public static readonly uint LENGTH_szPf = 256;
		public byte[] szPf;
		public static readonly uint LENGTH_szQudao = 128;
		public byte[] szQudao;
		public static readonly uint LENGTH_szResVersion = 20;
		public byte[] szResVersion;
		public ulong ullRoleID;

		public CSReqDirectLogin()
		{
			// Each size must equal its LENGTH_ constant. The readers reallocate only arrays
			// shorter than they need.
			szCodeVersion = new byte[20];
			szDeviceID = new byte[512];
			szPayToken = new byte[1024];
			szPf = new byte[256];
			szQudao = new byte[128];
			szResVersion = new byte[20];
		}
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		/// <summary>
		/// Null, empty, or a size larger than the array fails early. buffer and usedSize are
		/// assigned only if every field packs.
		/// </summary>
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
			// 0 or above CURRVERSION selects CURRVERSION. Below BASEVERSION is refused, which
			// cannot happen while both are 1.
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			// Each string reserves a 4-byte slot, writes its characters and a zero, then
			// back-patches the slot with that count. An empty string packs as prefix 1 plus one
			// zero byte, 5 bytes in all.
			int szCodeVersionPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szCodeVersionBegin = destBuf.getUsedSize();
			int szCodeVersionLen = TdrTypeUtil.cstrlen(szCodeVersion);
			// Checked after the slot is reserved. A too-long string still returns an error, and
			// the wrapper then assigns neither buffer nor usedSize.
			if(szCodeVersionLen >= LENGTH_szCodeVersion)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szCodeVersion, szCodeVersionLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szCodeVersionBegin), szCodeVersionPos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szDeviceIDPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szDeviceIDBegin = destBuf.getUsedSize();
			int szDeviceIDLen = TdrTypeUtil.cstrlen(szDeviceID);
			if(szDeviceIDLen >= LENGTH_szDeviceID)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szDeviceID, szDeviceIDLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szDeviceIDBegin), szDeviceIDPos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szPayTokenPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szPayTokenBegin = destBuf.getUsedSize();
			int szPayTokenLen = TdrTypeUtil.cstrlen(szPayToken);
			// Largest field: at most 1023 characters, or 1028 bytes with prefix and terminator.
			if(szPayTokenLen >= LENGTH_szPayToken)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szPayToken, szPayTokenLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szPayTokenBegin), szPayTokenPos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szPfPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szPfBegin = destBuf.getUsedSize();
			int szPfLen = TdrTypeUtil.cstrlen(szPf);
			if(szPfLen >= LENGTH_szPf)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szPf, szPfLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szPfBegin), szPfPos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szQudaoPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szQudaoBegin = destBuf.getUsedSize();
			int szQudaoLen = TdrTypeUtil.cstrlen(szQudao);
			if(szQudaoLen >= LENGTH_szQudao)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szQudao, szQudaoLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szQudaoBegin), szQudaoPos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szResVersionPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szResVersionBegin = destBuf.getUsedSize();
			int szResVersionLen = TdrTypeUtil.cstrlen(szResVersion);
			if(szResVersionLen >= LENGTH_szResVersion)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szResVersion, szResVersionLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szResVersionBegin), szResVersionPos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Written after all strings, so its offset depends on their lengths.
			ret = destBuf.writeUInt64(ullRoleID);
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
		/// <summary>
		/// Accepted sizes range from 38 bytes, with six empty strings (6 × 5) plus 8, up to 1992
		/// bytes, with all strings full (24 + 1960) plus 8.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			uint szCodeVersionSize = 0;
			ret = srcBuf.readUInt32(ref szCodeVersionSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Order of checks per string: the prefix must fit in the unread bytes, must not exceed
			// capacity, and must be at least 1 for the terminator.
			if((int)szCodeVersionSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szCodeVersionSize > LENGTH_szCodeVersion)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szCodeVersionSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			if(szCodeVersion.GetLength(0) < (int)szCodeVersionSize)
				szCodeVersion = new byte[LENGTH_szCodeVersion];
			ret = srcBuf.readCString(ref szCodeVersion, (int)szCodeVersionSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The last declared byte must be zero and no earlier byte may be, so the prefix equals
			// the character count plus one.
			if(szCodeVersion[(int)szCodeVersionSize - 1] != 0 || szCodeVersionSize != TdrTypeUtil.cstrlen(szCodeVersion) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			uint szDeviceIDSize = 0;
			ret = srcBuf.readUInt32(ref szDeviceIDSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if((int)szDeviceIDSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szDeviceIDSize > LENGTH_szDeviceID)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szDeviceIDSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			if(szDeviceID.GetLength(0) < (int)szDeviceIDSize)
				szDeviceID = new byte[LENGTH_szDeviceID];
			ret = srcBuf.readCString(ref szDeviceID, (int)szDeviceIDSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szDeviceID[(int)szDeviceIDSize - 1] != 0 || szDeviceIDSize != TdrTypeUtil.cstrlen(szDeviceID) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			uint szPayTokenSize = 0;
			ret = srcBuf.readUInt32(ref szPayTokenSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if((int)szPayTokenSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szPayTokenSize > LENGTH_szPayToken)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szPayTokenSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			if(szPayToken.GetLength(0) < (int)szPayTokenSize)
				szPayToken = new byte[LENGTH_szPayToken];
			ret = srcBuf.readCString(ref szPayToken, (int)szPayTokenSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szPayToken[(int)szPayTokenSize - 1] != 0 || szPayTokenSize != TdrTypeUtil.cstrlen(szPayToken) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			uint szPfSize = 0;
			ret = srcBuf.readUInt32(ref szPfSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if((int)szPfSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szPfSize > LENGTH_szPf)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szPfSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			if(szPf.GetLength(0) < (int)szPfSize)
				szPf = new byte[LENGTH_szPf];
			ret = srcBuf.readCString(ref szPf, (int)szPfSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szPf[(int)szPfSize - 1] != 0 || szPfSize != TdrTypeUtil.cstrlen(szPf) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			uint szQudaoSize = 0;
			ret = srcBuf.readUInt32(ref szQudaoSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if((int)szQudaoSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szQudaoSize > LENGTH_szQudao)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szQudaoSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			if(szQudao.GetLength(0) < (int)szQudaoSize)
				szQudao = new byte[LENGTH_szQudao];
			ret = srcBuf.readCString(ref szQudao, (int)szQudaoSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szQudao[(int)szQudaoSize - 1] != 0 || szQudaoSize != TdrTypeUtil.cstrlen(szQudao) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			uint szResVersionSize = 0;
			ret = srcBuf.readUInt32(ref szResVersionSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if((int)szResVersionSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szResVersionSize > LENGTH_szResVersion)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szResVersionSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			if(szResVersion.GetLength(0) < (int)szResVersionSize)
				szResVersion = new byte[LENGTH_szResVersion];
			ret = srcBuf.readCString(ref szResVersion, (int)szResVersionSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szResVersion[(int)szResVersionSize - 1] != 0 || szResVersionSize != TdrTypeUtil.cstrlen(szResVersion) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			// Read last. Any string error returns before this point, leaving ullRoleID at its
			// previous value while fields decoded earlier keep their new contents.
			ret = srcBuf.readUInt64(ref ullRoleID);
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
			// load uses a fixed layout without length prefixes: 20 + 512 + 1024 + 256 + 128 + 20 +
			// 8 = 1968 bytes. It calls disableEndian before reading.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			if(szCodeVersion.GetLength(0) < (int)LENGTH_szCodeVersion)
				szCodeVersion = new byte[LENGTH_szCodeVersion];
			// Reads the full capacity of the field regardless of where its text ends.
			ret = srcBuf.readCString(ref szCodeVersion, (int)LENGTH_szCodeVersion);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szDeviceID.GetLength(0) < (int)LENGTH_szDeviceID)
				szDeviceID = new byte[LENGTH_szDeviceID];
			ret = srcBuf.readCString(ref szDeviceID, (int)LENGTH_szDeviceID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szPayToken.GetLength(0) < (int)LENGTH_szPayToken)
				szPayToken = new byte[LENGTH_szPayToken];
			ret = srcBuf.readCString(ref szPayToken, (int)LENGTH_szPayToken);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szPf.GetLength(0) < (int)LENGTH_szPf)
				szPf = new byte[LENGTH_szPf];
			ret = srcBuf.readCString(ref szPf, (int)LENGTH_szPf);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szQudao.GetLength(0) < (int)LENGTH_szQudao)
				szQudao = new byte[LENGTH_szQudao];
			ret = srcBuf.readCString(ref szQudao, (int)LENGTH_szQudao);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szResVersion.GetLength(0) < (int)LENGTH_szResVersion)
				szResVersion = new byte[LENGTH_szResVersion];
			ret = srcBuf.readCString(ref szResVersion, (int)LENGTH_szResVersion);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullRoleID);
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
			// Strings are printed through printString and the role ID in decimal, in the same
			// order as the packed layout.
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szCodeVersion]", szCodeVersion);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDeviceID]", szDeviceID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPayToken]", szPayToken);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPf]", szPf);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szQudao]", szQudao);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szResVersion]", szResVersion);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID);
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
			// No size info is defined. The call always fails and leaves sizeInfo untouched.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
