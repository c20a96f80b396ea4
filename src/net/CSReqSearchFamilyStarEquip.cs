/*
 * Moves one zero-terminated string, szOwnerRoleName, held in a byte array of at most 48 bytes,
 * between an object and a byte buffer. pack and unpack use a variable-length form: a 4-byte
 * length, then the string bytes and a terminating zero, and unpack checks that the length, the
 * terminator and the string agree. load instead reads a fixed 48-byte block with no length prefix,
 * after calling disableEndian. The byte-array overloads check the buffer and delegate to the
 * TdrWriteBuf and TdrReadBuf overloads.
 */
namespace net
{

public class CSReqSearchFamilyStarEquip : IPackable, IUnpackable, tsf4g_csharp_interface
{
		/// <summary>
		/// Zero-terminated bytes; the constructor allocates 48, and unpack replaces the array only
		/// when a received length is larger than it and no more than 48.
		/// </summary>
		public byte[] szOwnerRoleName;

		public CSReqSearchFamilyStarEquip()
		{
				szOwnerRoleName = new byte[48];
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Maximum size including the terminator, so the string itself can hold at most 47 bytes.
		/// </summary>
		public static readonly uint LENGTH_szOwnerRoleName = 48;
		public  TdrError.ErrorType construct()
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			 TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CSReqSearchFamilyStarEquip.CURRVERSION < cutVer))
			{
				cutVer = CSReqSearchFamilyStarEquip.CURRVERSION;
			}
			if (CSReqSearchFamilyStarEquip.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Remembers where the length prefix goes and reserves 4 bytes for it, to be filled in
			// once the string's size is known.
			int iRefOff = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			int iStartUsedSize = destBuf.getUsedSize();
			// cstrlen counts the bytes before the first zero; a count of 48 or more leaves no room
			// for the terminator and is rejected.
			int iTmpLen = TdrTypeUtil.cstrlen(this.szOwnerRoleName);
			if (iTmpLen >= CSReqSearchFamilyStarEquip.LENGTH_szOwnerRoleName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(this.szOwnerRoleName, iTmpLen);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// writeCString is given only the iTmpLen bytes before the zero, so the terminator is
			// added here.
			iRet = destBuf.writeUInt8(0);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// The length covers the string plus its terminator; for example "abc" gives 3 + 1 = 4,
			// written into the reserved slot at iRefOff, for 8 bytes in all.
			int iTmpLen1 = destBuf.getUsedSize()-iStartUsedSize;
			iRet = destBuf.writeUInt32((uint)iTmpLen1, iRefOff);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		public  TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CSReqSearchFamilyStarEquip.CURRVERSION < cutVer))
			{
				cutVer = CSReqSearchFamilyStarEquip.CURRVERSION;
			}
			if (CSReqSearchFamilyStarEquip.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			uint tmpLen = 0;
			iRet = srcBuf.readUInt32(ref tmpLen);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// The declared length must fit in what remains of the buffer before anything is
			// copied.
			if ((srcBuf.getLeftSize()) < tmpLen)
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// Grows the array only when the received length is larger than it and within 48; a
			// longer length is rejected.
			if (tmpLen > this.szOwnerRoleName.GetLength(0))
			{
				if (tmpLen <= CSReqSearchFamilyStarEquip.LENGTH_szOwnerRoleName)
				{
					this.szOwnerRoleName = new byte[tmpLen];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			// A zero length cannot even hold the terminator.
			if (tmpLen < 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref this.szOwnerRoleName, (int)tmpLen);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// The last received byte must be the terminator.
			if (this.szOwnerRoleName[tmpLen - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// cstrlen + 1 must equal the length, so a zero earlier in the string is also rejected:
			// length 4 with bytes "ab\0\0" gives 2 + 1 = 3, not 4.
			int tmpStrLen1 = TdrTypeUtil.cstrlen(this.szOwnerRoleName)+1;
			if (tmpLen != tmpStrLen1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			return iRet;
		}
		public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CSReqSearchFamilyStarEquip.CURRVERSION < cutVer))
			{
				cutVer = CSReqSearchFamilyStarEquip.CURRVERSION;
			}
			if (CSReqSearchFamilyStarEquip.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The fixed-size form always reads exactly 48 bytes, so the array is made at least
			// that large first.
			int tmpLen = 48;
			if (this.szOwnerRoleName.GetLength(0) < tmpLen)
			{
				this.szOwnerRoleName = new byte[CSReqSearchFamilyStarEquip.LENGTH_szOwnerRoleName];
			}
			iRet = srcBuf.readCString(ref this.szOwnerRoleName, tmpLen);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return iRet;
		}
		public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// printString renders the byte array under the [szOwnerRoleName] label.
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOwnerRoleName]", szOwnerRoleName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			 TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Always returns the not-set error without touching sizeInfo.
		/// </summary>
		public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			return iRet;
		}
}
}
