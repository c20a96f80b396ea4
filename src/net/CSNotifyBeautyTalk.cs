namespace net
{
	/// <summary>
	/// Three zero-terminated strings with capacities of 261, 48 and 64 bytes including the
	/// terminator, so text may be up to 260, 47 and 63 bytes.
	/// </summary>
	public class CSNotifyBeautyTalk : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public static readonly uint LENGTH_szContent = 261;
		public byte[] szContent;
		public static readonly uint LENGTH_szSpeakerRoleName = 48;
		public byte[] szSpeakerRoleName;
		public static readonly uint LENGTH_szWorldName = 64;
		public byte[] szWorldName;

		public CSNotifyBeautyTalk()
		{
			szContent = new byte[261];
			szSpeakerRoleName = new byte[48];
			szWorldName = new byte[64];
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
			// Fields are written in declaration order, each as a 4-byte length, the text and a 0
			// byte. unpack reads them in the same order, so both must change together. Example: 5,
			// 3 and 0 bytes of text give lengths 6, 4 and 1, for 12 + 11 = 23 bytes.
			int szContentPos = destBuf.getUsedSize();
			// The length slot is reserved before the text and filled in once the text size is
			// known.
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szContentBegin = destBuf.getUsedSize();
			int szContentLen = TdrTypeUtil.cstrlen(szContent);
			// Text of 261 bytes or more leaves no room for the terminator.
			if(szContentLen >= LENGTH_szContent)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szContent, szContentLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The length is measured from szContentBegin, so it excludes its own 4 bytes.
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szContentBegin), szContentPos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szSpeakerRoleNamePos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szSpeakerRoleNameBegin = destBuf.getUsedSize();
			int szSpeakerRoleNameLen = TdrTypeUtil.cstrlen(szSpeakerRoleName);
			// The speaker name may hold at most 47 bytes of text.
			if(szSpeakerRoleNameLen >= LENGTH_szSpeakerRoleName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szSpeakerRoleName, szSpeakerRoleNameLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szSpeakerRoleNameBegin), szSpeakerRoleNamePos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szWorldNamePos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szWorldNameBegin = destBuf.getUsedSize();
			int szWorldNameLen = TdrTypeUtil.cstrlen(szWorldName);
			// The world name may hold at most 63 bytes of text.
			if(szWorldNameLen >= LENGTH_szWorldName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szWorldName, szWorldNameLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szWorldNameBegin), szWorldNamePos);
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
			// If a later field fails, the earlier fields may already hold the newly read data.
			uint szContentSize = 0;
			ret = srcBuf.readUInt32(ref szContentSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Each declared size is checked against the bytes left, then bounded to 1 up to
			// capacity. 0 is rejected, since even empty text carries its terminator.
			if((int)szContentSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szContentSize > LENGTH_szContent)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szContentSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			// The array is replaced only when it is too small; otherwise the existing one is
			// reused.
			if(szContent.GetLength(0) < (int)szContentSize)
				szContent = new byte[LENGTH_szContent];
			ret = srcBuf.readCString(ref szContent, (int)szContentSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The size must match exactly: the last byte must be 0 and no earlier byte may be 0,
			// so size 6 needs 5 nonzero bytes.
			if(szContent[(int)szContentSize - 1] != 0 || szContentSize != TdrTypeUtil.cstrlen(szContent) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			uint szSpeakerRoleNameSize = 0;
			ret = srcBuf.readUInt32(ref szSpeakerRoleNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if((int)szSpeakerRoleNameSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szSpeakerRoleNameSize > LENGTH_szSpeakerRoleName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szSpeakerRoleNameSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			if(szSpeakerRoleName.GetLength(0) < (int)szSpeakerRoleNameSize)
				szSpeakerRoleName = new byte[LENGTH_szSpeakerRoleName];
			ret = srcBuf.readCString(ref szSpeakerRoleName, (int)szSpeakerRoleNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szSpeakerRoleName[(int)szSpeakerRoleNameSize - 1] != 0 || szSpeakerRoleNameSize != TdrTypeUtil.cstrlen(szSpeakerRoleName) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			uint szWorldNameSize = 0;
			ret = srcBuf.readUInt32(ref szWorldNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if((int)szWorldNameSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szWorldNameSize > LENGTH_szWorldName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szWorldNameSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			if(szWorldName.GetLength(0) < (int)szWorldNameSize)
				szWorldName = new byte[LENGTH_szWorldName];
			ret = srcBuf.readCString(ref szWorldName, (int)szWorldNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szWorldName[(int)szWorldNameSize - 1] != 0 || szWorldNameSize != TdrTypeUtil.cstrlen(szWorldName) + 1)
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
			// load has no length prefixes. It reads fixed blocks of 261, 48 and 64 bytes, 373 in
			// total, in field order.
			if(szContent.GetLength(0) < (int)LENGTH_szContent)
				szContent = new byte[LENGTH_szContent];
			ret = srcBuf.readCString(ref szContent, (int)LENGTH_szContent);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szSpeakerRoleName.GetLength(0) < (int)LENGTH_szSpeakerRoleName)
				szSpeakerRoleName = new byte[LENGTH_szSpeakerRoleName];
			ret = srcBuf.readCString(ref szSpeakerRoleName, (int)LENGTH_szSpeakerRoleName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szWorldName.GetLength(0) < (int)LENGTH_szWorldName)
				szWorldName = new byte[LENGTH_szWorldName];
			ret = srcBuf.readCString(ref szWorldName, (int)LENGTH_szWorldName);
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
			// Fields are printed in the same order they are written to the wire.
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szContent]", szContent);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSpeakerRoleName]", szSpeakerRoleName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szWorldName]", szWorldName);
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
