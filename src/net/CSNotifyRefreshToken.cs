/*
 * Moves two zero-terminated byte strings, szPayToken (capacity 1024) and szPf (capacity 256),
 * between memory and a TDR buffer in two distinct layouts. In the pack and unpack layout, each
 * string is preceded by a 4-byte length that counts its characters plus the terminating zero. pack
 * writes a placeholder, emits the string and backfills the length, while unpack checks that length
 * against the remaining input, the field's capacity and the string's actual terminator. load
 * instead reads fixed-width fields of exactly 1024 and then 256 bytes with no length prefix.
 */
using System;

namespace net
{
	public class CSNotifyRefreshToken : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Both arrays start at full capacity, so load never needs to grow them, and unpack grows
		/// one only when its current array is shorter than the incoming length.
		/// </summary>
		public CSNotifyRefreshToken()
		{
			szPayToken = new byte[1024];
			szPf = new byte[256];
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte[] szPayToken;
		/// <summary>
		/// Capacity including the terminator, so at most 1023 characters can be packed.
		/// </summary>
		public static readonly uint LENGTH_szPayToken = 1024;
		public byte[] szPf;
		public static readonly uint LENGTH_szPf = 256;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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
			// Offset of the 4-byte length slot, remembered so the length can be written back once
			// the string size is known.
			int pkgUsedSize = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(UInt32));
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			int usedSzPayToken = destBuf.getUsedSize();
			int lenszPayToken = TdrTypeUtil.cstrlen(szPayToken);
			// cstrlen counts bytes before the first zero; a count of 1024 or more leaves no room
			// for the terminator.
			if (lenszPayToken >= LENGTH_szPayToken)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szPayToken, lenszPayToken);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// It will add 1 octets string terminator.
			iRet = destBuf.writeUInt8(0);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// The length stored on the wire is characters plus terminator. Example: "abc" gives 3
			// + 1 = 4, written at pkgUsedSize over the reserved placeholder.
			int cstrLensOfszPayToken = destBuf.getUsedSize() - usedSzPayToken;
			iRet = destBuf.writeUInt32((UInt32)cstrLensOfszPayToken, pkgUsedSize);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Same scheme for szPf: usedSzPf is the offset of its length slot, taken before
			// reserving, while usedszPf below marks where its characters start.
			int usedSzPf = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(UInt32));
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			int usedszPf = destBuf.getUsedSize();
			int lenszPf = TdrTypeUtil.cstrlen(szPf);
			if (lenszPf >= LENGTH_szPf)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szPf, lenszPf);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// It will add 1 octets string terminator.
			iRet = destBuf.writeUInt8(0);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			int cstrLensOfszPf = destBuf.getUsedSize() - usedszPf;
			// Backfills szPf's length at its slot; the finished layout is
			// [len][szPayToken][0][len][szPf][0].
			iRet = destBuf.writeUInt32((UInt32)cstrLensOfszPf, usedSzPf);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			UInt32 cstrLensOfszPayToken = 0;
			iRet = srcBuf.readUInt32(ref cstrLensOfszPayToken);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Checked before any allocation or read: the declared length must fit in the bytes
			// left in srcBuf.
			if ((int)cstrLensOfszPayToken > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// Grows the array to exactly the declared length when it is too short, but never past
			// LENGTH_szPayToken; a longer declared length fails with TDR_ERR_STR_LEN_TOO_BIG.
			if ((int)cstrLensOfszPayToken > szPayToken.GetLength(0))
			{
				if (cstrLensOfszPayToken <= LENGTH_szPayToken)
				{
					szPayToken = new byte[cstrLensOfszPayToken];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			// A length of 0 would leave no byte for the terminator checked below.
			if (1 > cstrLensOfszPayToken)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szPayToken, (int)cstrLensOfszPayToken);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// The last byte read must be the terminator.
			if (szPayToken[cstrLensOfszPayToken - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int usedLenOfszPayToken = TdrTypeUtil.cstrlen(szPayToken) + 1;// Add that 1 stands for the item '\0'
			// cstrlen + 1 must equal the declared length, which rejects embedded zeros. Example:
			// length 4 with bytes a,0,c,0 gives cstrlen 1, so 2 ≠ 4 and the string is refused;
			// a,b,c,0 gives 3 + 1 = 4 and passes.
			if (cstrLensOfszPayToken != usedLenOfszPayToken)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// szPf follows immediately and goes through the same checks against LENGTH_szPf.
			UInt32 cstrLensOfszPf = 0;
			iRet = srcBuf.readUInt32(ref cstrLensOfszPf);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			if ((int)cstrLensOfszPf > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)cstrLensOfszPf > szPf.GetLength(0))
			{
				if (cstrLensOfszPf <= LENGTH_szPf)
				{
					szPf = new byte[cstrLensOfszPf];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			if (1 > cstrLensOfszPf)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szPf, (int)cstrLensOfszPf);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			if (szPf[cstrLensOfszPf - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int usedLenOfszPf = TdrTypeUtil.cstrlen(szPf) + 1;// Add that 1 stands for the item '\0'
			if (cstrLensOfszPf != usedLenOfszPf)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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
			// Switches off the endian setting on the caller's buffer; the change stays on srcBuf
			// after return.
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
			{
				// Fixed-width read: exactly 1024 bytes are consumed whatever string they hold, and
				// unlike unpack no length or terminator is checked.
				int cstrLensOfszPayToken = (int)LENGTH_szPayToken;
				if (szPayToken.GetLength(0) < cstrLensOfszPayToken)
				{
					szPayToken = new byte[LENGTH_szPayToken];
				}
				iRet = srcBuf.readCString(ref szPayToken, cstrLensOfszPayToken);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			{
				// szPf takes the next 256 bytes, so a full load consumes 1280 bytes.
				int cstrLensOfszPf = (int)LENGTH_szPf;
				if (szPf.GetLength(0) < cstrLensOfszPf)
				{
					szPf = new byte[LENGTH_szPf];
				}
				iRet = srcBuf.readCString(ref szPf, cstrLensOfszPf);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Both strings are printed through printString in field order, stopping at the first
			// failure.
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPayToken]", szPayToken);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPf]", szPf);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// Any valid buffer ends in TDR_ERR_HAVE_NOT_SET_SIZEINFO from the overload below, and
		/// sizeInfo is not written.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
