/*
 * Serializes a record of a 64-bit ID, three ints, two byte fields and three zero-terminated byte
 * strings, and prints it as text. pack and unpack share one layout in which each string follows a
 * 32-bit count of its content bytes plus the terminator. pack reserves that count slot first and
 * back-fills it once the string is written. load reads a different layout in which each string
 * fills its full LENGTH_ size with no count, so it pairs with data laid out that way rather than
 * with pack's output. The byte-array overloads only validate the array and delegate to the buffer
 * overloads.
 */
namespace net {
	public class tbFeedback : IPackable, IUnpackable, tsf4g_csharp_interface {

        /// <summary>
        /// Each string array starts at its maximum length, so unpack normally reuses it and load
        /// never has to grow it.
        /// </summary>
        public tbFeedback()
        {
            szAccount = new byte[32];
            szPhoneNo = new byte[24];
            szFeedback = new byte[512];
        }

        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
		public ulong ullRoleID;
		public int iTime;
		public int iWorldID;
		public int iLoginType;
		/// <summary>
		/// Capacity of szAccount including the terminator. pack accepts at most 31 content bytes,
		/// and unpack rejects a received count above 32.
		/// </summary>
		public static readonly uint LENGTH_szAccount = 32;
		/// <summary>
		/// pack measures this string with TdrTypeUtil.cstrlen and writes only that many bytes plus
		/// a zero.
		/// </summary>
		public byte[] szAccount;
		public byte bPhoneSystem;
		public static readonly uint LENGTH_szPhoneNo = 24;
		public byte[] szPhoneNo;
		public byte bFeedbackType;
		public static readonly uint LENGTH_szFeedback = 512;
		public byte[] szFeedback;

		public TdrError.ErrorType	construct()		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}

		/// <summary>
		/// As in the other records, buffer and usedSize are only assigned when pack succeeds.
		/// </summary>
		public TdrError.ErrorType	pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {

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

		/// <summary>
		/// Field order here defines the stream: the scalars, then the string, byte and string
		/// groups in declaration order. unpack must read them back in the same sequence.
		/// </summary>
		public TdrError.ErrorType	pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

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
			
			iRet = destBuf.writeInt32(iTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(iWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(iLoginType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			// Saves the offset of the count slot and reserves room for it. The real count is only
			// known after the string is written, and is then written back at this offset.
			int nSzAccountOff = destBuf.getUsedSize();
			iRet = destBuf.reserve(TdrSizeInfo.size_type.UINT_SIZE);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Start of the string bytes; subtracting it from the later used size gives the count
			// stored in the slot.
			int nSzAccountBuf = destBuf.getUsedSize();

			
			// For example, szAccount holding 'a','b','c' followed by zeros gives a length of 3.
			int nSzAccountLen = TdrTypeUtil.cstrlen(szAccount);

			// The length must leave room for the terminator within LENGTH_szAccount, so 31 is the
			// largest accepted and 32 fails with TDR_ERR_STR_LEN_TOO_BIG.
			if(nSzAccountLen >= LENGTH_szAccount)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			// Writes only the content bytes; the terminator is appended separately below.
			iRet = destBuf.writeCString(szAccount, nSzAccountLen);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(0);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// For 'abc', 3 content bytes plus 1 terminator gives 4, the value unpack later checks
			// against cstrlen + 1.
			int nSzAccountRealUsedSize = destBuf.getUsedSize() - nSzAccountBuf;

			// Writes into the reserved slot at the saved offset rather than appending, so the
			// stream keeps its count-then-bytes order.
			iRet = destBuf.writeUInt32((uint)nSzAccountRealUsedSize, nSzAccountOff);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeUInt8(bPhoneSystem);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			// Same reserve, measure, write and back-fill sequence for szPhoneNo, capped at 23
			// content bytes.
			int nSzPhoneNoOff = destBuf.getUsedSize();
			iRet = destBuf.reserve(TdrSizeInfo.size_type.UINT_SIZE);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int nSzPhoneNoBuf = destBuf.getUsedSize();

			
			int nSzPhoneNoLen = TdrTypeUtil.cstrlen(szPhoneNo);

			if(nSzPhoneNoLen >= LENGTH_szPhoneNo)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString(szPhoneNo, nSzPhoneNoLen);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(0);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int nSzPhoneNoRealUsedSize = destBuf.getUsedSize() - nSzPhoneNoBuf;

			iRet = destBuf.writeUInt32((uint)nSzPhoneNoRealUsedSize, nSzPhoneNoOff);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeUInt8(bFeedbackType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			// Same sequence for szFeedback, capped at 511 content bytes.
			int nSzFeedbackOff = destBuf.getUsedSize();
			iRet = destBuf.reserve(TdrSizeInfo.size_type.UINT_SIZE);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int nSzFeedbackBuf = destBuf.getUsedSize();

			
			int nSzFeedbackLen = TdrTypeUtil.cstrlen(szFeedback);

			if(nSzFeedbackLen >= LENGTH_szFeedback)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString(szFeedback, nSzFeedbackLen);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(0);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int nSzFeedbackRealUsedSize = destBuf.getUsedSize() - nSzFeedbackBuf;

			iRet = destBuf.writeUInt32((uint)nSzFeedbackRealUsedSize, nSzFeedbackOff);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
	
		public TdrError.ErrorType	unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads pack's layout. Each string is checked against the remaining input, the array
		/// capacity, a zero count, the final terminator and the count agreeing with the actual
		/// string length.
		/// </summary>
		public TdrError.ErrorType	unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt64(ref ullRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iLoginType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			uint nSzAccountSize = 0;

			// The count stored by pack, which includes the terminator.
			iRet = srcBuf.readUInt32(ref nSzAccountSize);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// A count larger than the bytes still unread is rejected before any array is touched.
			if(nSzAccountSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			// The array only grows, to exactly the received count and no further than
			// LENGTH_szAccount, so a count of 33 or more fails. A count not above the current
			// length reuses the array.
			if (nSzAccountSize > szAccount.GetLength(0))
			{
				if (nSzAccountSize <= LENGTH_szAccount)
				{
					szAccount = new byte[nSzAccountSize];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}

			
			// A count of 0 passes the checks above and is rejected here, since even an empty
			// string carries its terminator.
			if(1 > nSzAccountSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szAccount, (int)(nSzAccountSize));
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The last byte covered by the count must be the terminator.
			if(szAccount[nSzAccountSize-1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// cstrlen + 1 must equal the count, which rules out an embedded zero. Bytes
			// 'a',0,'c',0 with count 4 give 1 + 1 = 2 and fail, while 'a','b','c',0 give 4 and
			// pass.
			int nSzAccountRealUsedSize = TdrTypeUtil.cstrlen(szAccount) + 1;
			if(nSzAccountSize != nSzAccountRealUsedSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			
			
			iRet = srcBuf.readUInt8(ref bPhoneSystem);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			uint nSzPhoneNoSize = 0;

			// szPhoneNo goes through the same checks, bounded by LENGTH_szPhoneNo.
			iRet = srcBuf.readUInt32(ref nSzPhoneNoSize);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if(nSzPhoneNoSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if (nSzPhoneNoSize > szPhoneNo.GetLength(0))
			{
				if (nSzPhoneNoSize <= LENGTH_szPhoneNo)
				{
					szPhoneNo = new byte[nSzPhoneNoSize];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}

			
			if(1 > nSzPhoneNoSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szPhoneNo, (int)(nSzPhoneNoSize));
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if(szPhoneNo[nSzPhoneNoSize-1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int nSzPhoneNoRealUsedSize = TdrTypeUtil.cstrlen(szPhoneNo) + 1;
			if(nSzPhoneNoSize != nSzPhoneNoRealUsedSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			
			
			iRet = srcBuf.readUInt8(ref bFeedbackType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			uint nSzFeedbackSize = 0;

			// szFeedback goes through the same checks, bounded by LENGTH_szFeedback.
			iRet = srcBuf.readUInt32(ref nSzFeedbackSize);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if(nSzFeedbackSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if (nSzFeedbackSize > szFeedback.GetLength(0))
			{
				if (nSzFeedbackSize <= LENGTH_szFeedback)
				{
					szFeedback = new byte[nSzFeedbackSize];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}

			
			if(1 > nSzFeedbackSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szFeedback, (int)(nSzFeedbackSize));
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if(szFeedback[nSzFeedbackSize-1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int nSzFeedbackRealUsedSize = TdrTypeUtil.cstrlen(szFeedback) + 1;
			if(nSzFeedbackSize != nSzFeedbackRealUsedSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			return iRet;
		}

		public	TdrError.ErrorType	load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
	
		/// <summary>
		/// Fixed-width decoding. It calls disableEndian, reads the scalars in pack's order, then
		/// reads each string as exactly its LENGTH_ bytes, with no count and no terminator check.
		/// </summary>
		public	TdrError.ErrorType	load(ref TdrReadBuf srcBuf, uint cutVer) {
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

			iRet = srcBuf.readUInt64(ref ullRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iLoginType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// An array shorter than LENGTH_szAccount, which only happens if a caller replaced it,
			// is swapped for a full-size one so the fixed-width read fits.
			if (szAccount.GetLength(0) < LENGTH_szAccount)
			{
				szAccount = new byte[LENGTH_szAccount];
			}

			// Requests all LENGTH_szAccount bytes, whatever the string's real length; the next
			// field starts right after them.
			iRet = srcBuf.readCString(ref szAccount, (int)LENGTH_szAccount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref bPhoneSystem);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if (szPhoneNo.GetLength(0) < LENGTH_szPhoneNo)
			{
				szPhoneNo = new byte[LENGTH_szPhoneNo];
			}

			// szPhoneNo likewise takes its full LENGTH_szPhoneNo bytes.
			iRet = srcBuf.readCString(ref szPhoneNo, (int)LENGTH_szPhoneNo);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref bFeedbackType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if (szFeedback.GetLength(0) < LENGTH_szFeedback)
			{
				szFeedback = new byte[LENGTH_szFeedback];
			}

			// szFeedback takes its full LENGTH_szFeedback bytes as the last field.
			iRet = srcBuf.readCString(ref szFeedback, (int)LENGTH_szFeedback);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		public	TdrError.ErrorType	visualize(ref string buffer, int indent, char separator)		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Numbers, including the two byte fields, are printed in decimal; the three byte strings
		/// go through printString instead of a format string.
		/// </summary>
		public	TdrError.ErrorType	visualize(ref TdrVisualBuf destBuf, int indent, char separator) 		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", new object[]{ullRoleID});
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTime]", "{0:d}", new object[]{iTime});
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWorldID]", "{0:d}", new object[]{iWorldID});
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLoginType]", "{0:d}", new object[]{iLoginType});
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			{
				iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAccount]", szAccount);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPhoneSystem]", "{0:d}", new object[]{bPhoneSystem});
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			{
				iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPhoneNo]", szPhoneNo);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFeedbackType]", "{0:d}", new object[]{bFeedbackType});
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			{
				iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFeedback]", szFeedback);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		/// <summary>
		/// Checks only the array length and size, then defers to the reader overload.
		/// </summary>
		public	TdrError.ErrorType	getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
		/// </summary>
		public TdrError.ErrorType	getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
