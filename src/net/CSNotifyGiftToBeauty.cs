/*
 * Converts a record of a sender's country byte and name, a world id, message text, an item id and
 * count, and a send count between its fields and TDR byte buffers, and renders it as text. The
 * array-based overloads validate the array, wrap it in a reader or writer and delegate to the
 * buffer-object overloads. Those overloads process the fields in a single shared order. pack and
 * unpack move each string as a 4-byte length followed by the bytes and a zero, whereas load reads
 * fixed 48- and 261-byte blocks. Any step that fails returns its error code at once.
 */
namespace net
{
	public class CSNotifyGiftToBeauty : IPackable,IUnpackable,tsf4g_csharp_interface
	{
		public byte bSenderCountryID;
		/// <summary>
		/// Zero-terminated; at most 47 bytes before the terminator can be packed into the 48-byte
		/// capacity.
		/// </summary>
		public byte[] szSenderRoleName;
		public ushort dwSenderWorldID;
		public byte[] szContent;
		public uint dwItemID;
		public uint dwItemCnt;
		public uint dwNSends;
		/// <summary>
		/// Full-capacity arrays give pack and load somewhere to read from and write into before any
		/// unpack resizes them.
		/// </summary>
		public CSNotifyGiftToBeauty()
		{
			szSenderRoleName = new byte[48];
			szContent = new byte[261];
		}
		/// <summary>
		/// Both versions are 1, so any cutVer ends up as 1 after normalization and the too-small
		/// check never triggers.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Caps for incoming length prefixes in unpack and the sizes load restores arrays to.
		/// </summary>
		public static readonly uint LENGTH_szSenderRoleName = 48;
		public static readonly uint LENGTH_szContent = 261;
		/// <summary>
		/// Nothing to set up, so it reports TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// Fails on a null or empty array or a size past its end; buffer and usedSize change only
		/// when packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 means the current version, and larger values are lowered to it.
			if( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Layout: country byte, prefixed name, 2-byte world id, prefixed content, then item
			// id, item count and send count as 4-byte integers.
			iRet = destBuf.writeUInt8(bSenderCountryID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The prefix offset is saved and four bytes reserved, because the string length is
			// only known after writing; the slot is overwritten afterwards in place.
			int csrLengthPosForszSenderRoleName = destBuf.getUsedSize();
			iRet = destBuf.reserve(4); 	//写csr的长度信息
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int csrCurrPosForszSenderRoleName = destBuf.getUsedSize();
			int dwLenForszSenderRoleName = TdrTypeUtil.cstrlen(szSenderRoleName);
			// A name of 48 or more bytes is refused, leaving room for the terminator.
			if (dwLenForszSenderRoleName >= 48)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szSenderRoleName, dwLenForszSenderRoleName);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Writes the zero that unpack expects as the final counted byte.
			iRet = destBuf.writeUInt8((byte) 0);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Bytes written after the slot, i.e. name length plus one; a 10-byte name gives 11.
			int csrStrLenForszSenderRoleName = destBuf.getUsedSize() - csrCurrPosForszSenderRoleName;
			//写入CSR的长度信息
			iRet = destBuf.writeUInt32((uint) csrStrLenForszSenderRoleName, csrLengthPosForszSenderRoleName);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt16(dwSenderWorldID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Content follows the same scheme, accepting up to 260 bytes so the prefix stays at or
			// below 261.
			int csrLengthPosForszContent = destBuf.getUsedSize();
			iRet = destBuf.reserve(4); 	//写csr的长度信息
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int csrCurrPosForszContent = destBuf.getUsedSize();
			int dwLenForszContent = TdrTypeUtil.cstrlen(szContent);
			if (dwLenForszContent >= 261)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szContent, dwLenForszContent);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte) 0);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int csrStrLenForszContent = destBuf.getUsedSize() - csrCurrPosForszContent;
			//写入CSR的长度信息
			iRet = destBuf.writeUInt32((uint) csrStrLenForszContent, csrLengthPosForszContent);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(dwItemID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(dwItemCnt);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(dwNSends);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// usedSize reflects the reader's position whether or not unpacking succeeded.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8(ref bSenderCountryID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Prefix written by pack, counting the terminator.
			uint lenSzSenderRoleName = 0;
			iRet = srcBuf.readUInt32(ref lenSzSenderRoleName);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A prefix larger than the unread bytes fails before the array is touched.
			if (lenSzSenderRoleName > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// A shorter array is replaced by one of exactly the prefix length, at most 48; an
			// array already large enough is kept.
			if (lenSzSenderRoleName > szSenderRoleName.GetLength(0))
			{
				if (lenSzSenderRoleName <= LENGTH_szSenderRoleName)
				{
					szSenderRoleName = new byte[lenSzSenderRoleName];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			// A prefix of 0 is invalid since the terminator alone needs one byte.
			if( 1 > lenSzSenderRoleName )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szSenderRoleName, (int) lenSzSenderRoleName);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The last counted byte must be zero and cstrlen plus one must equal the prefix, so no
			// zero may appear earlier; prefix 4 with bytes x, 0, y, 0 fails because 2 differs from
			// 4.
			if (szSenderRoleName[lenSzSenderRoleName - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int actualLengthForszSenderRoleName = TdrTypeUtil.cstrlen(szSenderRoleName) + 1;
			if (lenSzSenderRoleName != actualLengthForszSenderRoleName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			iRet = srcBuf.readUInt16(ref dwSenderWorldID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Content uses the same checks with a cap of 261.
			uint lenSzContent = 0;
			iRet = srcBuf.readUInt32(ref lenSzContent);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (lenSzContent > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (lenSzContent > szContent.GetLength(0))
			{
				if (lenSzContent <= LENGTH_szContent)
				{
					szContent = new byte[lenSzContent];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			if( 1 > lenSzContent )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szContent, (int) lenSzContent);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (szContent[lenSzContent - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int actualLengthForszContent = TdrTypeUtil.cstrlen(szContent) + 1;
			if (lenSzContent != actualLengthForszContent)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			iRet = srcBuf.readUInt32(ref dwItemID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwItemCnt);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwNSends);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// Validates arguments like unpack and reports usedSize regardless of the result.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the reader first, and strings are read as fixed blocks
			// with no length prefix.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8(ref bSenderCountryID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Always consumes 48 bytes for the name, without checking for a terminator; a shrunken
			// array is first reallocated to 48.
			int lenSzSenderRoleName = 48;
			if (szSenderRoleName.GetLength(0) < lenSzSenderRoleName)
			{
				szSenderRoleName = new byte[LENGTH_szSenderRoleName];
			}
			iRet = srcBuf.readCString(ref szSenderRoleName, lenSzSenderRoleName);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref dwSenderWorldID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Always consumes 261 bytes for the content, restoring the array size first if needed.
			int lenSzContent = 261;
			if (szContent.GetLength(0) < lenSzContent)
			{
				szContent = new byte[LENGTH_szContent];
			}
			iRet = srcBuf.readCString(ref szContent, lenSzContent);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwItemID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwItemCnt);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwNSends);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// The text is returned even if printing stopped on an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		/// <summary>
		/// Fields print in wire order, the country byte as two hex digits, integers in decimal and
		/// the strings via printString.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSenderCountryID]", "0x{0:x2}", (byte) bSenderCountryID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSenderRoleName]", szSenderRoleName);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSenderWorldID]", "{0:d}", (ushort) dwSenderWorldID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szContent]", szContent);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemID]", "{0:d}", (uint) dwItemID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemCnt]", "{0:d}", (uint) dwItemCnt);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNSends]", "{0:d}", (uint) dwNSends);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// The inner overload it calls always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, leaving
		/// sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
