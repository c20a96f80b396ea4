/*
 * Battle3v3RecordForClient serialises one player's battle result. The record holds a UInt64 role
 * id and a role name kept as a zero-terminated byte array of up to 48 bytes. Country, character
 * type, kill, assist, death, MVP and judge fields follow. pack and unpack send the name as a
 * UInt32 length prefix followed by the string and its terminator, while load reads a fixed 48-byte
 * name field with no prefix. byte[] overloads validate and wrap the array, buffer overloads
 * process fields strictly in order and return the first error, and szRoleName is reused across
 * calls unless it is too small.
 */
namespace net
{
	public class Battle3v3RecordForClient : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates the full 48-byte name buffer, so pack can measure it and load can read into it
		/// without reallocating.
		/// </summary>
		public Battle3v3RecordForClient()
		{
			szRoleName = new byte[(int)LENGTH_szRoleName];
		}

		public readonly static uint BASEVERSION = 1;

		public readonly static uint CURRVERSION = 1;

		public ulong ullRoleID;

		public byte[] szRoleName;

		/// <summary>
		/// Capacity of szRoleName including the terminating zero, so a packable name has at most 47
		/// non-zero bytes.
		/// </summary>
		public readonly static uint LENGTH_szRoleName = 48;

		public byte bCountryID;

		public short iCharacterType;

		public int iKillNum;

		public int iHelpKillNum;

		public int iDeadNum;

		public byte bMVP;

		public int iJudge;

		public TdrError.ErrorType construct()
		{
			const TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		/// <summary>
		/// On success buffer and usedSize are taken from the write buffer; on failure they are left
		/// as passed in.
		/// </summary>
		public TdrError.ErrorType pack(
			ref byte[] buffer, 
			int size, 
			ref int usedSize, 
			uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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

		public TdrError.ErrorType pack(
			ref TdrWriteBuf destBuf, 
			uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// With both version constants at 1, every cutVer, including 0, is normalised to 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeUInt64(ullRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Remembers where the length prefix goes: space is reserved now and filled at iBegin
			// once the string has been written and its byte count is known.
			int iBegin = destBuf.getUsedSize();

			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int iBeforeUsedSize = destBuf.getUsedSize();

			// cstrlen counts bytes before the first zero; a result of 48 or more leaves no room
			// for the terminator, so the record is rejected.
			int iDstrlen = TdrTypeUtil.cstrlen(szRoleName);
			if (iDstrlen >= LENGTH_szRoleName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szRoleName, iDstrlen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The terminator is written explicitly, so the prefixed length is cstrlen + 1. For
			// name bytes "abc" the string takes 3 bytes plus 1, and 4 is stored at iBegin.
			iRet = destBuf.writeUInt8(((byte)(0)));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int iBodyLen = destBuf.getUsedSize() - iBeforeUsedSize;

			// Backfills the reserved slot at iBegin with the measured body length; the remaining
			// fields follow the name.
			iRet = destBuf.writeUInt32((uint)iBodyLen, iBegin);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(bCountryID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt16(iCharacterType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iKillNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iHelpKillNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iDeadNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(bMVP);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iJudge);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// usedSize is assigned from the read buffer whether or not unpacking succeeded.
		/// </summary>
		public TdrError.ErrorType unpack(
			ref byte[] buffer, 
			int size, 
			ref int usedSize, 
			uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(
			ref TdrReadBuf srcBuf, 
			uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readUInt64(ref this.ullRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			uint szRoleName_size = 0;
			iRet = srcBuf.readUInt32(ref szRoleName_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The prefix must not claim more bytes than remain in srcBuf.
			if (szRoleName_size > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			// The array is replaced only when it is shorter than the prefix, and then with an
			// array of exactly that size; prefixes above 48 are rejected. A prefix no larger than
			// the current array reuses it, so bytes past the prefix keep earlier contents.
			if (szRoleName_size > this.szRoleName.GetLength(0))
			{
				if (szRoleName_size <= LENGTH_szRoleName)
				{
					this.szRoleName = new byte[szRoleName_size];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}

			// A zero-length prefix cannot hold even the terminator.
			if (szRoleName_size < sizeof(byte))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref this.szRoleName, (int)szRoleName_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The last byte read must be the terminator, and the string may contain no earlier
			// zero, so cstrlen + 1 must equal the prefix. Prefix 4 with "abc\0" passes, while
			// "a\0c\0" gives cstrlen 1, and 2 != 4 is rejected.
			if (0 != this.szRoleName[szRoleName_size-sizeof(byte)])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int szRoleName_cstrlen = TdrTypeUtil.cstrlen(szRoleName)+sizeof(byte);
			if (szRoleName_size != szRoleName_cstrlen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			                              
			iRet = srcBuf.readUInt8(ref this.bCountryID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref this.iCharacterType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iKillNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iHelpKillNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iDeadNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref this.bMVP);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iJudge);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType load(
			ref byte[] buffer, 
			int size, 
			ref int usedSize, 
			uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(
			ref TdrReadBuf srcBuf, 
			uint cutVer)
		{
			// load uses disableEndian and a fixed-width layout: no length prefix, always 48 name
			// bytes, and no check on the terminator or embedded zeros.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readUInt64(ref this.ullRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int szRoleName_size = 48;
			
			// Reallocates to the full 48 bytes only when the array has been replaced by a shorter
			// one, since the read below always fills 48 bytes.
			if (this.szRoleName.GetLength(0) < szRoleName_size)
			{
				this.szRoleName = new byte[LENGTH_szRoleName];
			}

			iRet = srcBuf.readCString(ref this.szRoleName, szRoleName_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref this.bCountryID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref this.iCharacterType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iKillNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iHelpKillNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iDeadNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref this.bMVP);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iJudge);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType visualize(
			ref string buffer, 
			int indent, 
			char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(
			ref TdrVisualBuf destBuf,
			int indent,
			char separator)

		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", this.ullRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The name is printed with printString rather than printVariable. The byte fields
			// bCountryID and bMVP are shown as two hex digits, for example 0x01.
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", this.szRoleName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", this.bCountryID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterType]", "{0:d}", this.iCharacterType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iKillNum]", "{0:d}", this.iKillNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHelpKillNum]", "{0:d}", this.iHelpKillNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDeadNum]", "{0:d}", this.iDeadNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMVP]", "0x{0:x2}", this.bMVP);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iJudge]", "{0:d}", this.iJudge);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// An empty array or a size beyond the array gives TDR_ERR_INVALID_BUFFER_PARAMETER; any
		/// other input yields TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo stays unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(
			byte[] buffer,
			int size,
			ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Ignores both arguments and always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(
			TdrReadBuf srcBuf,
			ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
