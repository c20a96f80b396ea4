/*
 * Converts a record of a sender's role id, country and official bytes, name and face byte, a world
 * id, message text, an item id and count, and a send count between its fields and TDR byte
 * buffers, and renders it as text. Each array-based pack, unpack and load overload checks the
 * array, wraps it in a TdrWriteBuf or TdrReadBuf and hands off to the overload that takes the
 * buffer object. That overload handles the fields in one fixed order, which pack and unpack must
 * share. pack and unpack carry each string as a 4-byte length, the bytes and a zero terminator,
 * while load reads fixed-size string blocks instead. Each step returns the first error code that
 * is not TDR_NO_ERROR.
 */
namespace net
{
	public class CSNotifyBeautyGift : IPackable,IUnpackable,tsf4g_csharp_interface
	{
		public ulong ullSenderRoleID;
		public byte bSenderCountryID;
		public byte bSenderOfficialID;
		/// <summary>
		/// Zero-terminated byte string; pack sends the bytes before the first zero, so the 48-byte
		/// capacity allows at most 47 of them.
		/// </summary>
		public byte[] szSenderRoleName;
		public byte bSendFace;
		public ushort dwSenderWorldID;
		public byte[] szContent;
		public uint dwItemID;
		public uint dwItemCnt;
		public uint dwNSends;
		/// <summary>
		/// Allocates both strings at full capacity so pack and load start with usable arrays;
		/// unpack may later swap in shorter arrays sized to an incoming length.
		/// </summary>
		public CSNotifyBeautyGift()
		{
			szSenderRoleName = new byte[48];
			szContent = new byte[261];
		}
		/// <summary>
		/// With BASEVERSION and CURRVERSION both 1, every cutVer passed to pack, unpack or load
		/// normalizes to 1, so the TDR_ERR_CUTVER_TOO_SMALL branches cannot be reached.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Upper bounds on the length prefixes unpack accepts and the array sizes load reallocates
		/// to.
		/// </summary>
		public static readonly uint LENGTH_szSenderRoleName = 48;
		public static readonly uint LENGTH_szContent = 261;
		/// <summary>
		/// Has no fields to initialize and reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// Rejects a null or empty array or a size beyond its end; buffer and usedSize are written
		/// back only on success, so a failed pack leaves usedSize as the caller set it.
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
			// A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION; for example,
			// cutVer 5 packs the version-1 layout.
			if( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Write order fixes the wire layout: 8-byte role id, two single bytes, name, face
			// byte, 2-byte world id, content, then three 4-byte integers; unpack reads in the same
			// order.
			iRet = destBuf.writeUInt64(ullSenderRoleID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(bSenderCountryID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(bSenderOfficialID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The length prefix is unknown until the string is written, so its offset is
			// remembered, four bytes are reserved, and the slot is filled in afterwards by the
			// positional writeUInt32.
			int csrLengthPosForszSenderRoleName = destBuf.getUsedSize();
			iRet = destBuf.reserve(4); 	//写csr的长度信息
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int csrCurrPosForszSenderRoleName = destBuf.getUsedSize();
			int dwLenForszSenderRoleName = TdrTypeUtil.cstrlen(szSenderRoleName);
			// Rejects 48 or more so the name plus its terminator stays within the 48-byte limit
			// that unpack enforces.
			if (dwLenForszSenderRoleName >= 48)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szSenderRoleName, dwLenForszSenderRoleName);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The terminator is counted in the length, and unpack requires it as the last counted
			// byte.
			iRet = destBuf.writeUInt8((byte) 0);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Measured from just after the slot, so it equals string length plus one: a 5-byte
			// name yields 6.
			int csrStrLenForszSenderRoleName = destBuf.getUsedSize() - csrCurrPosForszSenderRoleName;
			//写入CSR的长度信息
			iRet = destBuf.writeUInt32((uint) csrStrLenForszSenderRoleName, csrLengthPosForszSenderRoleName);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(bSendFace);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt16(dwSenderWorldID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Same reserve, write and backfill scheme for the content, capped at 260 bytes so the
			// prefix is at most 261.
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
		/// Unlike pack, usedSize is set even when unpacking fails, taken from the reader wherever
		/// it stopped.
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
			iRet = srcBuf.readUInt64(ref ullSenderRoleID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bSenderCountryID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bSenderOfficialID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Reads the 4-byte prefix pack wrote: string bytes plus terminator.
			uint lenSzSenderRoleName = 0;
			iRet = srcBuf.readUInt32(ref lenSzSenderRoleName);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Checked before any allocation, so a prefix claiming more than the remaining bytes
			// fails with TDR_ERR_SHORT_BUF_FOR_READ.
			if (lenSzSenderRoleName > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// The array is replaced only when it is too small, and then with one exactly the
			// prefix length, up to 48; a larger array from construction or an earlier read is
			// reused as is.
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
			// Zero is rejected because even an empty name carries its terminator, so the shortest
			// valid prefix is 1.
			if( 1 > lenSzSenderRoleName )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szSenderRoleName, (int) lenSzSenderRoleName);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Together with the cstrlen check below, this requires the first zero to sit exactly
			// at the last counted byte: with prefix 6 and bytes a, b, 0, d, e, 0, this check
			// passes but cstrlen gives 2, and 3 differs from 6.
			if (szSenderRoleName[lenSzSenderRoleName - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int actualLengthForszSenderRoleName = TdrTypeUtil.cstrlen(szSenderRoleName) + 1;
			if (lenSzSenderRoleName != actualLengthForszSenderRoleName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			iRet = srcBuf.readUInt8(ref bSendFace);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref dwSenderWorldID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Same prefix validation and terminator checks for the content, with 261 as the cap.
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
		/// Same argument checks as unpack; usedSize is set on failure too.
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
			// Unlike unpack, load calls disableEndian on the reader before any field is read and
			// expects no length prefixes.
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
			iRet = srcBuf.readUInt64(ref ullSenderRoleID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bSenderCountryID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bSenderOfficialID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Reads a fixed 48-byte block for the name with no terminator or length check; if
			// unpack had shrunk the array, it is first restored to full size.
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
			iRet = srcBuf.readUInt8(ref bSendFace);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref dwSenderWorldID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Fixed 261-byte block for the content, restored to full size first in the same way.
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
		/// The output string is taken from the visual buffer even when an error stopped printing
		/// partway.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		/// <summary>
		/// Prints the fields in wire order; single-byte fields use two hex digits, wider integers
		/// use decimal, and the byte strings go through printString.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSenderRoleID]", "{0:d}", (ulong) ullSenderRoleID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSenderCountryID]", "0x{0:x2}", (byte) bSenderCountryID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSenderOfficialID]", "0x{0:x2}", (byte) bSenderOfficialID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSenderRoleName]", szSenderRoleName);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSendFace]", "0x{0:x2}", (byte) bSendFace);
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
		/// Only checks the array; the overload it calls returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for
		/// every input, so sizeInfo is never written.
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
