/*
 * Holds one ranking entry, made of a 64-bit id, a name stored as a zero-terminated byte string of
 * at most 48 bytes, and three 32-bit integers, and converts it to and from TDR buffers and a text
 * dump. pack and unpack use a variable layout in which the name is preceded by a 4-byte length
 * that counts the terminator. unpack checks that prefix against the remaining bytes, against the
 * 48-byte limit and against where the terminator actually sits. load instead reads the name as a
 * fixed 48-byte block with no prefix. The byte[] overloads only validate and wrap the array before
 * calling the buffer overloads.
 */
namespace net
{
	public class CSGuanduBalanceRankUnit : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public ulong ullRoleID;
		/// <summary>
		/// Name bytes ending at the first zero; pack needs that zero within the first 48 bytes, and
		/// unpack may grow the array up to LENGTH_szRoleName.
		/// </summary>
		public byte[] szRoleName;
		public int iWorldID;
		public int iJunGong;
		public int iRongYu;

		public CSGuanduBalanceRankUnit()
		{
			this.szRoleName = new byte[48];
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public static readonly uint LENGTH_szRoleName = 48;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			return error;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType error = this.pack(ref destBuf, cutVer);
			if(error == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return error;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || CSGuanduBalanceRankUnit.CURRVERSION < cutVer)
			{
				cutVer = CSGuanduBalanceRankUnit.CURRVERSION;
			}

			if(CSGuanduBalanceRankUnit.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			error = destBuf.writeUInt64(this.ullRoleID);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			// The length is not known until the name is written, so a 4-byte slot is reserved here
			// and iLenPos remembers where to fill it in.
			int iLenPos = destBuf.getUsedSize();
			error = destBuf.reserve(4);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			int iBEginPos = destBuf.getUsedSize();

			int strLen = TdrTypeUtil.cstrlen(this.szRoleName);
			// A length of 48 or more is refused because the terminator must also fit in the
			// 48-byte field.
			if(strLen >= 48)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			error = destBuf.writeCString(this.szRoleName, strLen);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			// The terminating zero is written on its own because writeCString is given only strLen
			// bytes.
			error = destBuf.writeUInt8(0);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			// The stored length counts the name plus its terminator; for the name abc, strLen is 3
			// and 4 goes into the reserved slot, so the whole entry takes 8 + 4 + 4 + 12 = 28
			// bytes.
			uint uiStrLen = (uint)(destBuf.getUsedSize() - iBEginPos);
			error = destBuf.writeUInt32(uiStrLen, iLenPos);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = destBuf.writeInt32(this.iWorldID);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = destBuf.writeInt32(this.iJunGong);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = destBuf.writeInt32(this.iRongYu);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			return error;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return error;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || CSGuanduBalanceRankUnit.CURRVERSION < cutVer)
			{
				cutVer = CSGuanduBalanceRankUnit.CURRVERSION;
			}

			if(CSGuanduBalanceRankUnit.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			error = srcBuf.readUInt64(ref this.ullRoleID);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			uint iBufLen = 0;
			error = srcBuf.readUInt32(ref iBufLen);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			// The prefix must fit in what is left of the buffer before any name bytes are copied.
			if(iBufLen > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			// A prefix larger than the current array grows it to exactly iBufLen when that is
			// within 48; anything above 48 fails with TDR_ERR_STR_LEN_TOO_BIG.
			if(iBufLen > this.szRoleName.GetLength(0))
			{
				if(iBufLen <= CSGuanduBalanceRankUnit.LENGTH_szRoleName)
				{
					this.szRoleName = new byte[iBufLen];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}

			// A zero prefix is rejected because even an empty name carries its terminator.
			if(1 > iBufLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			error = srcBuf.readCString(ref this.szRoleName, (int)iBufLen);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			// This check and the next one together require exactly one zero, as the last counted
			// byte. For example, a prefix of 4 with bytes a, b, 0, 0 passes this test, but cstrlen
			// gives 2, and 2 + 1 differs from 4, so it fails with TDR_ERR_STR_LEN_CONFLICT.
			if(this.szRoleName[iBufLen - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int iStrLen = TdrTypeUtil.cstrlen(this.szRoleName)+1;
			if(iBufLen != iStrLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			error = srcBuf.readInt32(ref this.iWorldID);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = srcBuf.readInt32(ref this.iJunGong);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = srcBuf.readInt32(ref this.iRongYu);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			return error;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return error;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || CSGuanduBalanceRankUnit.CURRVERSION < cutVer)
			{
				cutVer = CSGuanduBalanceRankUnit.CURRVERSION;
			}

			if(CSGuanduBalanceRankUnit.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			error = srcBuf.readUInt64(ref this.ullRoleID);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			// load reads the name as a full 48-byte block with no length prefix and no terminator
			// check, so a loaded entry is always 8 + 48 + 12 = 68 bytes.
			int iStrLen = 48;
			// An array shorter than 48 is replaced so that the fixed-size read has room.
			if(this.szRoleName.GetLength(0) < iStrLen)
			{
				this.szRoleName = new byte[CSGuanduBalanceRankUnit.LENGTH_szRoleName];
			}

			error = srcBuf.readCString(ref this.szRoleName, iStrLen);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = srcBuf.readInt32(ref this.iWorldID);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = srcBuf.readInt32(ref this.iJunGong);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = srcBuf.readInt32(ref this.iRongYu);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			return error;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType error = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return error;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}",this.ullRoleID);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			// The name is passed as raw bytes to printString, rather than formatted with a format
			// string like the numeric fields.
			error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", this.szRoleName);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWorldID]", "{0:d}",this.iWorldID);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iJunGong]", "{0:d}",this.iJunGong);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRongYu]", "{0:d}",this.iRongYu);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			return error;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = getSizeInfo(srcBuf, ref sizeInfo);
			return error;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; no size field is defined for this
			// type.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
