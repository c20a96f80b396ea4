/*
 * Carries one role name, a zero-terminated byte string of at most 47 bytes plus its terminator,
 * between the object and a byte buffer in two layouts. pack and unpack use a four-byte length
 * prefix followed by the string and its zero byte. pack fills in the prefix only after the string
 * has been written. load reads a fixed 48-byte block with no prefix instead. The byte-array
 * overloads validate and wrap the buffer and delegate to the buffer overloads, and visualize
 * prints the name as a string.
 */
namespace net
{
	public class CSReqBanSpeak : tss.IPackable, tss.IUnpackable, tss.tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Upper bound for the name: unpack refuses a length prefix above it, and load reads
		/// exactly this many bytes.
		/// </summary>
		public static readonly uint LENGTH_szRoleName = 48;
		public byte[] szRoleName;
		public CSReqBanSpeak()
		{
			// Starts at the full 48 bytes, so unpack reallocates only if the public field has been
			// replaced by a shorter array.
			this.szRoleName = new byte[48];
		}
		public tss.TdrError.ErrorType construct()
		{
			return tss.TdrError.ErrorType.TDR_NO_ERROR;
		}
		/// <summary>
		/// On success buffer and usedSize are replaced from the write buffer; on failure they keep
		/// the values passed in.
		/// </summary>
		public tss.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
			{
				return tss.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tss.TdrWriteBuf destBuf = new tss.TdrWriteBuf(ref buffer, size);
			tss.TdrError.ErrorType errorType = this.pack(ref destBuf, cutVer);
			if (errorType == tss.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return errorType;
		}
		public tss.TdrError.ErrorType pack(ref tss.TdrWriteBuf destBuf, uint cutVer)
		{
			tss.TdrError.ErrorType errorType = tss.TdrError.ErrorType.TDR_NO_ERROR;
			if (((cutVer == 0u) || (net.CSReqBanSpeak.CURRVERSION < cutVer)))
			{
				cutVer = net.CSReqBanSpeak.CURRVERSION;
			}
			if ((net.CSReqBanSpeak.BASEVERSION > cutVer))
			{
				return tss.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Remembers where the length prefix goes and reserves four bytes for it. The string is
			// then measured from the position just after those bytes.
			int usedSize_tmp = destBuf.getUsedSize();
			errorType = destBuf.reserve(4);
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			int usedSize_begin = destBuf.getUsedSize();
			int actualSize_szRoleName = tss.TdrTypeUtil.cstrlen(this.szRoleName);
			// With the terminator the name must fit in 48 bytes, so 47 bytes before the first zero
			// is the longest accepted and 48 is refused.
			if ((actualSize_szRoleName >= 48))
			{
				return tss.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			errorType = destBuf.writeCString(this.szRoleName, actualSize_szRoleName);
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			// The terminator is written on its own, so it counts toward the prefix value.
			errorType = destBuf.writeUInt8(0);
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			int usedSize_end = destBuf.getUsedSize();
			// For the name abc, the three string bytes plus the zero give 4. That value goes into
			// the four reserved bytes at usedSize_tmp, so the message is 8 bytes in all.
			int usedSize_szRoleName = usedSize_end - usedSize_begin;
			errorType = destBuf.writeUInt32((uint)usedSize_szRoleName, usedSize_tmp);
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// usedSize is set even on failure and reports how many bytes were consumed before the
		/// error.
		/// </summary>
		public tss.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
			{
				return tss.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tss.TdrReadBuf srcBuf = new tss.TdrReadBuf(ref buffer, size);
			tss.TdrError.ErrorType errorType = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return errorType;
		}
		public tss.TdrError.ErrorType unpack(ref tss.TdrReadBuf srcBuf, uint cutVer)
		{
			tss.TdrError.ErrorType errorType = tss.TdrError.ErrorType.TDR_NO_ERROR;
			if (((cutVer == 0u) || (net.CSReqBanSpeak.CURRVERSION < cutVer)))
			{
				cutVer = net.CSReqBanSpeak.CURRVERSION;
			}
			if ((net.CSReqBanSpeak.BASEVERSION > cutVer))
			{
				return tss.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			uint usedSize_szRoleName = 0u;
			errorType = srcBuf.readUInt32(ref usedSize_szRoleName);
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			// The prefix may not claim more bytes than remain or more than 48. An array shorter
			// than the claimed length is replaced by one of exactly that length.
			if ((int)usedSize_szRoleName > srcBuf.getLeftSize())
			{
				return tss.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (((int)usedSize_szRoleName > this.szRoleName.GetLength(0)))
			{
				if (((int)usedSize_szRoleName <= net.CSReqBanSpeak.LENGTH_szRoleName))
				{
					this.szRoleName = new byte[(int)usedSize_szRoleName];
				}
				else
				{
					return tss.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			// A zero prefix leaves no room for a terminator and is refused before any string bytes
			// are read.
			if ((1u > usedSize_szRoleName))
			{
				return tss.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			errorType = srcBuf.readCString(ref this.szRoleName, (int)usedSize_szRoleName);
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			// The last byte read must be zero, and it must also be the first zero. Prefix 4 with
			// abc and a zero passes. Prefix 5 with abc and two zeros fails, because cstrlen gives
			// 3 and 3 plus 1 is not 5.
			if ((this.szRoleName[(int)usedSize_szRoleName - 1] != 0))
			{
				return tss.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			if (((long)usedSize_szRoleName != (tss.TdrTypeUtil.cstrlen(this.szRoleName) + 1)))
			{
				return tss.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			return errorType;
		}
		public tss.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
			{
				return tss.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tss.TdrReadBuf srcBuf = new tss.TdrReadBuf(ref buffer, size);
			tss.TdrError.ErrorType errorType = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return errorType;
		}
		public tss.TdrError.ErrorType load(ref tss.TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			tss.TdrError.ErrorType errorType = tss.TdrError.ErrorType.TDR_NO_ERROR;
			if (((cutVer == 0u) || (net.CSReqBanSpeak.CURRVERSION < cutVer)))
			{
				cutVer = net.CSReqBanSpeak.CURRVERSION;
			}
			if ((net.CSReqBanSpeak.BASEVERSION > cutVer))
			{
				return tss.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// load ignores any prefix and always reads 48 bytes, first growing the array to 48 if
			// it is shorter. No terminator or length check is made here.
			int usedSize_szRoleName = 48;
			if ((this.szRoleName.GetLength(0) < usedSize_szRoleName))
			{
				this.szRoleName = new byte[net.CSReqBanSpeak.LENGTH_szRoleName];
			}
			errorType = srcBuf.readCString(ref this.szRoleName, usedSize_szRoleName);
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			return errorType;
		}
		public tss.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tss.TdrVisualBuf destBuf = new tss.TdrVisualBuf();
			tss.TdrError.ErrorType result = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return result;
		}
		public tss.TdrError.ErrorType visualize(ref tss.TdrVisualBuf destBuf, int indent, char separator)
		{
			tss.TdrError.ErrorType errorType = tss.TdrError.ErrorType.TDR_NO_ERROR;
			errorType = tss.TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", this.szRoleName);
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			return errorType;
		}
		public tss.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return tss.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tss.TdrReadBuf srcBuf = new tss.TdrReadBuf(ref buffer, size);
			tss.TdrError.ErrorType sizeInfo2 = this.getSizeInfo(srcBuf, ref sizeInfo);
			return sizeInfo2;
		}
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and does not touch sizeInfo, so the
		/// overload above can only return that or a buffer-parameter error.
		/// </summary>
		public tss.TdrError.ErrorType getSizeInfo(tss.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tss.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
