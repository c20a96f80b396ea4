/*
 * Serializes one offline message to and from a byte buffer and renders it as text. Each operation
 * pairs a wrapper that checks a byte array with a worker that handles the fields in a fixed order
 * and stops at the first error code. bType is both a field on the wire and the selector for
 * stOfflineMsgContentData, so every worker handles bType before the content and passes
 * (Int32)bType to it. szSenderName travels with a 4-byte length prefix in pack and unpack, and is
 * read as a fixed 48-byte block in load. The content is the last item in every format.
 */
using System;


namespace net
{
	/// <summary>
	/// Summary description for tbOfflineMsg.
	/// </summary>
	public class tbOfflineMsg : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates szSenderName at its 48-byte capacity and creates the content object, so no
		/// method needs a null check on them.
		/// </summary>
		public tbOfflineMsg()
		{
			szSenderName = new byte[LENGTH_szSenderName];
			stOfflineMsgContentData = new OfflineMsgContentData();
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 28;
		/// <summary>
		/// Capacity of szSenderName including its zero. pack accepts at most 47 text bytes, and
		/// unpack accepts a length prefix of at most 48.
		/// </summary>
		public static readonly uint LENGTH_szSenderName = 48;

		public ulong ullUID;
		/// <summary>
		/// Selector for stOfflineMsgContentData. Its value is passed to the content's pack, unpack,
		/// load and visualize calls.
		/// </summary>
		public byte bType;
		public ulong ullSenderUID;
		public byte[] szSenderName;
		public Int32 iCreateTime;
		public OfflineMsgContentData stOfflineMsgContentData;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// buffer and usedSize are assigned only when packing succeeds.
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

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or any value above 28, becomes 28; cutVer is otherwise only forwarded
			// to the content.
			if (( 0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION  > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeUInt64( ullUID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8( bType );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt64( ullSenderUID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Reserves a 4-byte slot for the name's length, which is filled in after the name and
			// its zero are written; for example, "Bob" gives 3 + 1 = 4.
			int pos_szSenderName = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int usedSize_szSenderName = destBuf.getUsedSize();

			int szSenderName_length = TdrTypeUtil.cstrlen(szSenderName);
			// A name of 48 or more bytes is refused, so the text plus its zero fits the 48 bytes
			// that unpack allows.
			if (szSenderName_length >= (Int32)(LENGTH_szSenderName))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString( szSenderName, szSenderName_length );

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8( 0 );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int iUsedSize_szSenderName = destBuf.getUsedSize() - usedSize_szSenderName;
			iRet = destBuf.writeUInt32((UInt32)iUsedSize_szSenderName, pos_szSenderName);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32( iCreateTime );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// bType, widened to long, is handed to the content's pack; unpack reads bType back
			// before the content and passes it the same way.
			long selectorValue = (Int32)bType;
			iRet = stOfflineMsgContentData.pack(selectorValue, ref destBuf,  cutVer );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}


		/// <summary>
		/// usedSize is set even when unpacking fails, so it then shows how far reading got.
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


			iRet = srcBuf.readUInt64( ref ullUID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// bType is read before the content, so it is available as the selector below.
			iRet = srcBuf.readUInt8( ref bType );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt64( ref ullSenderUID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			UInt32 iUsedSize_szSenderName = 0;

			// The name arrives as a 4-byte count followed by that many bytes, the last of which
			// must be zero.
			iRet = srcBuf.readUInt32( ref iUsedSize_szSenderName );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// A count larger than the unread bytes fails before any bytes are copied.
			if (  (int)iUsedSize_szSenderName > srcBuf.getLeftSize() )
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}


			// The array grows only when the count exceeds its length, and only up to 48; larger
			// counts fail.
			if ((int)iUsedSize_szSenderName > szSenderName.GetLength(0))
			{
				if (iUsedSize_szSenderName <= (UInt32)(LENGTH_szSenderName))
				{
					szSenderName = new byte[(Int32)iUsedSize_szSenderName];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}

			// A zero count leaves no room for the terminating zero.
			if (  1 > iUsedSize_szSenderName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString( ref szSenderName, (int)iUsedSize_szSenderName	);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 != szSenderName[iUsedSize_szSenderName - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// The count must equal the name length plus one, so "Bob" needs 4. A zero inside the
			// name makes the two values differ.
			int szSenderName_length = TdrTypeUtil.cstrlen(szSenderName) + 1;

			if (iUsedSize_szSenderName != szSenderName_length)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			iRet = srcBuf.readInt32( ref iCreateTime );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The content is unpacked using the bType value read above.
			long selectorValue = (Int32)bType;
			iRet = stOfflineMsgContentData.unpack(selectorValue, ref srcBuf,  cutVer );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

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

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
			// This is applied before any read, so the content load below also goes through the
			// buffer after that call.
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

			iRet = srcBuf.readUInt64( ref ullUID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8( ref bType );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt64( ref ullSenderUID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// load reads exactly 48 bytes for the name, with no prefix. A shorter array is
			// replaced first so the read fits.
			int szSenderName_cstrlen = (Int32)(LENGTH_szSenderName);
			if (szSenderName.GetLength(0) < szSenderName_cstrlen)
			{
				szSenderName = new byte[(Int32)LENGTH_szSenderName];
			}

			iRet = srcBuf.readCString (ref  szSenderName, szSenderName_cstrlen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iCreateTime );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			long selectorValue = (Int32)bType;
			// The content is loaded, not unpacked, using the selector read above.
			iRet = stOfflineMsgContentData.load(selectorValue, ref srcBuf,  cutVer );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Returns whatever text was printed, even after a failure.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf,indent, separator);

			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf ,int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullUID]", "{0:d}", ullUID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// bType is printed in hex; for example, 3 appears as 0x03.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSenderUID]", "{0:d}", ullSenderUID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSenderName]", szSenderName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCreateTime]", "{0:d}", iCreateTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stOfflineMsgContentData]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The same selector is passed to the content's visualize. Nested lines get indent + 1,
			// unless indent is negative, in which case it is passed on unchanged.
			long selectorValue = (Int32)bType;
			if (0 > indent)
			{
				iRet = stOfflineMsgContentData.visualize(selectorValue, ref destBuf, indent, separator);
			}
			else
			{
				iRet = stOfflineMsgContentData.visualize(selectorValue, ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Validates the buffer, then delegates to the TdrReadBuf overload; sizeInfo is never
		/// written.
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
