namespace net
{
	/// <summary>
	/// Five int32 fields (20 bytes), then two NUL-terminated strings held in 128-byte arrays. pack
	/// and unpack send each string as a 4-byte length followed by its bytes and NUL. load instead
	/// reads each string as a fixed 128-byte block.
	/// </summary>
	public class CSDynTransInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iDirection;
		public int iDstMapID;
		public int iPosX;
		public int iPosZ;
		public int iTransSeq;
		public static readonly uint LENGTH_szDstTransName = 128;
		public byte[] szDstTransName;
		public static readonly uint LENGTH_szPrefab = 128;
		public byte[] szPrefab;

		public CSDynTransInfo()
		{
			szDstTransName = new byte[128];
			szPrefab = new byte[128];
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
			ret = destBuf.writeInt32(iDirection);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iDstMapID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iPosX);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iPosZ);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iTransSeq);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The 4-byte length slot is reserved first and filled in once the string is written.
			// Example: "abc" stores length 4 (three bytes plus NUL), so this string takes 8 bytes.
			int szDstTransNamePos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szDstTransNameBegin = destBuf.getUsedSize();
			int szDstTransNameLen = TdrTypeUtil.cstrlen(szDstTransName);
			// At most 127 bytes may come before the NUL, so the counted size never exceeds 128,
			// the limit unpack enforces.
			if(szDstTransNameLen >= LENGTH_szDstTransName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szDstTransName, szDstTransNameLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The terminating NUL is written explicitly and is counted in the length.
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The length is measured from szDstTransNameBegin, after the slot, so the 4 slot bytes
			// are not counted.
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szDstTransNameBegin), szDstTransNamePos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szPrefabPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szPrefabBegin = destBuf.getUsedSize();
			int szPrefabLen = TdrTypeUtil.cstrlen(szPrefab);
			if(szPrefabLen >= LENGTH_szPrefab)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szPrefab, szPrefabLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// With both strings empty, the whole message is 20 + 5 + 5 = 30 bytes.
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szPrefabBegin), szPrefabPos);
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
			ret = srcBuf.readInt32(ref iDirection);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iDstMapID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iPosX);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iPosZ);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iTransSeq);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			uint szDstTransNameSize = 0;
			ret = srcBuf.readUInt32(ref szDstTransNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The int cast turns sizes above int.MaxValue negative, so this check alone does not
			// bound the size. The LENGTH check just below does.
			if((int)szDstTransNameSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szDstTransNameSize > LENGTH_szDstTransName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			// Zero is rejected because even an empty string carries its NUL.
			if(1 > szDstTransNameSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			// The array is replaced only if it is too small. Otherwise it is reused, and bytes
			// past the new NUL keep their earlier contents.
			if(szDstTransName.GetLength(0) < (int)szDstTransNameSize)
				szDstTransName = new byte[LENGTH_szDstTransName];
			ret = srcBuf.readCString(ref szDstTransName, (int)szDstTransNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The size must equal the string length plus one. The last byte must be NUL, and a NUL
			// placed earlier shortens cstrlen and fails this check.
			if(szDstTransName[(int)szDstTransNameSize - 1] != 0 || szDstTransNameSize != TdrTypeUtil.cstrlen(szDstTransName) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			uint szPrefabSize = 0;
			ret = srcBuf.readUInt32(ref szPrefabSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if((int)szPrefabSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szPrefabSize > LENGTH_szPrefab)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szPrefabSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			if(szPrefab.GetLength(0) < (int)szPrefabSize)
				szPrefab = new byte[LENGTH_szPrefab];
			ret = srcBuf.readCString(ref szPrefab, (int)szPrefabSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szPrefab[(int)szPrefabSize - 1] != 0 || szPrefabSize != TdrTypeUtil.cstrlen(szPrefab) + 1)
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
			ret = srcBuf.readInt32(ref iDirection);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iDstMapID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iPosX);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iPosZ);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iTransSeq);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load ignores length prefixes and reads exactly 128 bytes per string, so one loaded
			// record is 20 + 128 + 128 = 276 bytes.
			if(szDstTransName.GetLength(0) < (int)LENGTH_szDstTransName)
				szDstTransName = new byte[LENGTH_szDstTransName];
			ret = srcBuf.readCString(ref szDstTransName, (int)LENGTH_szDstTransName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szPrefab.GetLength(0) < (int)LENGTH_szPrefab)
				szPrefab = new byte[LENGTH_szPrefab];
			ret = srcBuf.readCString(ref szPrefab, (int)LENGTH_szPrefab);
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
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDirection]", "{0:d}", iDirection);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDstMapID]", "{0:d}", iDstMapID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosX]", "{0:d}", iPosX);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosZ]", "{0:d}", iPosZ);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTransSeq]", "{0:d}", iTransSeq);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// printString is given the whole 128-byte array, not a counted length.
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDstTransName]", szDstTransName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPrefab]", szPrefab);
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
