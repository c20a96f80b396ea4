/*
 * Serializes one consignment record to and from a byte buffer and renders it as text. Each of
 * pack, unpack and load pairs a wrapper, which checks a byte array and wraps it in a TdrWriteBuf
 * or TdrReadBuf, with a worker that handles every field in one fixed order and stops at the first
 * error code. szOpenID is the only variable-length field in pack and unpack, where it travels as a
 * 4-byte length followed by the bytes and a zero. load instead reads it as a fixed 128-byte block
 * with no prefix. The nested stItemDetail gets the same buffer and cutVer, so its bytes sit
 * between iShowInListTime and iItemLevel in every format.
 */
using System;


namespace net
{
	/// <summary>
	/// Summary description for tbConsignmentData.
	/// </summary>
	public class tbConsignmentData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates szOpenID at its full 128-byte capacity and creates stItemDetail, so the
		/// methods below can use both fields without a null check. unpack replaces szOpenID only
		/// when an incoming count exceeds its length, and load replaces it only when it is shorter
		/// than 128.
		/// </summary>
		public tbConsignmentData()
		{
			szOpenID = new byte[LENGTH_szOpenID];
			stItemDetail = new ItemDetail();
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 28;
		/// <summary>
		/// Capacity of szOpenID including its terminating zero. pack refuses 128 or more text
		/// bytes, unpack refuses a length prefix above 128, and load always reads exactly this many
		/// bytes.
		/// </summary>
		public static readonly uint LENGTH_szOpenID = 128;

		public ulong ullConsignmentGID;
		public ulong ullConsignmentRoleID;
		public byte[] szOpenID;
		public Int32 iRoleLevel;
		public UInt32 ulIP;
		public byte bJob;
		public Int32 iUnitPrice;
		public Int32 iConsignmentTime;
		public Int32 iShowInListTime;
		public ItemDetail stItemDetail;
		public Int32 iItemLevel;
		public byte bCategoryID;
		public byte bSubCateID;
		public Int32 iExpireTime;

		/// <summary>
		/// Changes no field and always returns TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Wraps the first size bytes of buffer for writing. A null or empty array, or a size
		/// larger than the array, fails before anything is written. buffer and usedSize are
		/// assigned only on success, so after a failure the caller's usedSize keeps its old value.
		/// On success buffer is reassigned to whatever getBeginPtr returns.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((null == buffer) || (0 == buffer.GetLength(0))) ||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Writes the fields in declaration order and returns the first non-success code, leaving
		/// any bytes already written in destBuf.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION means version 28; for example 0 and 40 both
			// become 28, while 5 stays 5. No field of this class depends on cutVer; it only
			// reaches stItemDetail.pack.
			if (( 0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION  > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeUInt64( ullConsignmentGID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt64( ullConsignmentRoleID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Length prefix for szOpenID. The method records where the 4-byte slot starts and
			// reserves it now, then patches in the byte count after the string and its zero are
			// written, because the count is only known then.
			int pos_szOpenID = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int usedSize_szOpenID = destBuf.getUsedSize();

			int szOpenID_length = TdrTypeUtil.cstrlen(szOpenID);
			// At most 127 text bytes are allowed, so the text plus its trailing zero fits the 128
			// bytes that unpack accepts.
			if (szOpenID_length >= (Int32)(LENGTH_szOpenID))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString( szOpenID, szOpenID_length );

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The terminating zero is written explicitly and is included in the prefix count.
			iRet = destBuf.writeUInt8( 0 );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Counts the bytes written since the reserved slot; for example, text "abc" gives 3 +
			// 1 = 4. That count is stored at pos_szOpenID.
			int iUsedSize_szOpenID = destBuf.getUsedSize() - usedSize_szOpenID;
			iRet = destBuf.writeUInt32((UInt32)iUsedSize_szOpenID, pos_szOpenID);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32( iRoleLevel );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32( ulIP );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8( bJob );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32( iUnitPrice );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32( iConsignmentTime );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32( iShowInListTime );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


				// stItemDetail writes its own bytes at this point, using the same cutVer.
				iRet = stItemDetail.pack(ref destBuf,  cutVer );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32( iItemLevel );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8( bCategoryID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8( bSubCateID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32( iExpireTime );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}


		/// <summary>
		/// Uses the same validation as pack. usedSize is set even when unpacking fails, so it then
		/// shows how far reading got. Fields read before the failure keep their new values.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (( 0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (  BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = srcBuf.readUInt64( ref ullConsignmentGID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt64( ref ullConsignmentRoleID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// szOpenID arrives as the 4-byte count written by pack, followed by that many bytes
			// ending in a zero.
			UInt32 iUsedSize_szOpenID = 0;

			iRet = srcBuf.readUInt32( ref iUsedSize_szOpenID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// The count must fit in the unread part of the buffer before any bytes are copied.
			if (  (int)iUsedSize_szOpenID > srcBuf.getLeftSize() )
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}


			// Grows szOpenID only when the count exceeds its current length, and only up to 128; a
			// larger count fails without reading. With the default 128-byte array no reallocation
			// happens.
			if ((int)iUsedSize_szOpenID > szOpenID.GetLength(0))
			{
				if (iUsedSize_szOpenID <= (UInt32)(LENGTH_szOpenID))
				{
					szOpenID = new byte[(Int32)iUsedSize_szOpenID];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}

			// A count of 0 cannot hold even the terminating zero, so it is rejected.
			if (  1 > iUsedSize_szOpenID)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString( ref szOpenID, (int)iUsedSize_szOpenID	);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The last counted byte must be the zero that pack wrote.
			if (0 != szOpenID[iUsedSize_szOpenID - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// The count must also equal the text length plus one, which rejects a zero inside the
			// text. For example, bytes a,b,c,0 with count 4 pass (3 + 1 = 4), but a,0,c,0 gives 1
			// + 1 = 2 and fails.
			int szOpenID_length = TdrTypeUtil.cstrlen(szOpenID) + 1;

			if (iUsedSize_szOpenID != szOpenID_length)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			iRet = srcBuf.readInt32( ref iRoleLevel );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32( ref ulIP );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8( ref bJob );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iUnitPrice );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iConsignmentTime );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iShowInListTime );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


				iRet = stItemDetail.unpack(ref srcBuf,  cutVer );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iItemLevel );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8( ref bCategoryID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8( ref bSubCateID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iExpireTime );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Works like the unpack wrapper, but for the fixed-layout format; usedSize is set after
		/// both success and failure.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((null == buffer) || (0 == buffer.GetLength(0))) ||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads the same fields in the same order as unpack. The difference is that szOpenID is a
		/// fixed 128-byte block with no length prefix and no checks on its zero bytes.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
			// This is called on srcBuf before any read, so every read below, including
			// stItemDetail.load, goes through the buffer after that call.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (( 0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt64( ref ullConsignmentGID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt64( ref ullConsignmentRoleID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Always reads exactly 128 bytes. If a caller assigned a shorter array, it is replaced
			// first so the read fits.
			int szOpenID_cstrlen = (Int32)(LENGTH_szOpenID);
			if (szOpenID.GetLength(0) < szOpenID_cstrlen)
			{
				szOpenID = new byte[(Int32)LENGTH_szOpenID];
			}

			iRet = srcBuf.readCString (ref  szOpenID, szOpenID_cstrlen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iRoleLevel );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32( ref ulIP );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8( ref bJob );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iUnitPrice );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iConsignmentTime );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iShowInListTime );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


				// stItemDetail is loaded in the same fixed format rather than unpacked.
				iRet = stItemDetail.load(ref srcBuf,  cutVer );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iItemLevel );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8( ref bCategoryID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8( ref bSubCateID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iExpireTime );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Builds the text in a fresh TdrVisualBuf and returns its contents even when a print fails
		/// partway, so buffer may hold a partial listing.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf,indent, separator);

			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// Prints one entry per field in wire order and stops at the first failing print.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf ,int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullConsignmentGID]", "{0:d}", ullConsignmentGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullConsignmentRoleID]", "{0:d}", ullConsignmentRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenID]", szOpenID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRoleLevel]", "{0:d}", iRoleLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// ulIP is printed through printTdrIP instead of a numeric format.
			iRet = TdrBufUtil.printTdrIP(ref destBuf, indent, separator, "[ulIP]", ulIP);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// bJob is shown as two hex digits; for example, 10 prints as 0x0a.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bJob]", "0x{0:x2}", bJob);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnitPrice]", "{0:d}", iUnitPrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConsignmentTime]", "{0:d}", iConsignmentTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iShowInListTime]", "{0:d}", iShowInListTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Prints the stItemDetail label; the nested fields follow it.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stItemDetail]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Nested fields get indent + 1, so 2 becomes 3. A negative indent is passed on
			// unchanged rather than incremented.
			if (0 > indent)
			{
				iRet = stItemDetail.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stItemDetail.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemLevel]", "{0:d}", iItemLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCategoryID]", "{0:d}", bCategoryID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSubCateID]", "{0:d}", bSubCateID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExpireTime]", "{0:d}", iExpireTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Checks the buffer like the other wrappers, then defers to the TdrReadBuf overload.
		/// Neither overload writes sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (null == buffer || 0 == buffer.GetLength(0) ||
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input without reading srcBuf.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	};
}
