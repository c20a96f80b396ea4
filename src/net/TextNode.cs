/*
 * Serializes a record of two byte fields and szInfo, a zero-terminated byte string held in an
 * array of LENGTH_szInfo bytes. pack and unpack use a length-prefixed form: pack reserves a 4-byte
 * slot, writes the string and one zero byte, then back-fills the slot with their count; unpack
 * reads that count and checks the string against it. load reads a fixed LENGTH_szInfo bytes with
 * no prefix, so data written by pack is read back with unpack, not load. visualize prints both
 * bytes in decimal and szInfo as text.
 */
using System;

namespace net
{
	public class TextNode: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public TextNode ()
		{
			// Starts at the full LENGTH_szInfo bytes; unpack and load reallocate only when the
			// current array is shorter than what they must read.
			szInfo = new byte[LENGTH_szInfo];
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte bNo;
		public byte bContentType;
		/// <summary>
		/// Capacity of szInfo including its terminating zero, so at most 127 text bytes can be
		/// packed.
		/// </summary>
		public static readonly uint LENGTH_szInfo = 128;
		public byte[] szInfo;

		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer );

			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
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
		

			// 写入数据bNo
			iRet = destBuf.writeUInt8(bNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 写入数据bContentType
			iRet = destBuf.writeUInt8(bContentType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}



			{
				// Records where the length prefix goes and reserves 4 bytes for it; nPackageSize
				// then marks where the string bytes begin.
				int iPreUsedSize = destBuf.getUsedSize();
				iRet = destBuf.reserve(4);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				int nPackageSize = destBuf.getUsedSize();

				// 写入数据szInfo
				Int32 iInputNum = TdrTypeUtil.cstrlen(szInfo);
				// The text must leave room for the terminator within LENGTH_szInfo: a length of
				// 127 is accepted, 128 fails.
				if (iInputNum >= LENGTH_szInfo)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				iRet = destBuf.writeCString(szInfo, iInputNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}

				// 在末尾追加\0
				iRet = destBuf.writeUInt8(Convert.ToByte(0));
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}


				// Example: if cstrlen reports 3, three text bytes plus the zero give len 4, which
				// is written into the reserved slot at iPreUsedSize; the prefix never counts its
				// own 4 bytes.
				int len = destBuf.getUsedSize() - nPackageSize;
				iRet = destBuf.writeUInt32((UInt32)len ,iPreUsedSize);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
			}


			return iRet;


		}


		public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = unpack(ref srcBuf, cutVer );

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

			// 读出数据bNo
			iRet = srcBuf.readUInt8(ref bNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 读出数据bContentType
			iRet = srcBuf.readUInt8(ref bContentType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			{
				UInt32 iPkgSize = 0;

				// Reads the prefix written by pack, which counts the string bytes plus the
				// terminator.
				iRet = srcBuf.readUInt32(ref iPkgSize);
		
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
					return iRet;
				}
		
				// The declared length must fit in the unread part of srcBuf before anything is
				// copied.
				if( iPkgSize > srcBuf.getLeftSize() )
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				
				// szInfo grows only when shorter than the prefix, and never beyond LENGTH_szInfo;
				// a prefix of 200 fails here.
				if( iPkgSize > szInfo.GetLength(0)) {
					if( iPkgSize > LENGTH_szInfo) {
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					} else {
						szInfo = new byte[iPkgSize];
					}
				}

				// 读出数据szInfo
				if (1 > iPkgSize) {
					// A zero prefix is rejected, since even an empty string carries one terminator
					// byte.
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}

				iRet = srcBuf.readCString(ref szInfo, (Int32)iPkgSize);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}

				// The last byte read must be the terminator.
				if (0 != szInfo[iPkgSize-1]) {
					return  TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				// The first zero must be that last byte: with a prefix of 4, bytes a, 0, c, 0 give
				// 1 + 1 = 2 and fail, while a, b, c, 0 give 4 and pass.
				Int32 nLen = TdrTypeUtil.cstrlen(szInfo)+1;

				if (iPkgSize != nLen) {
					return  TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}
		

			return iRet;
		}

		public TdrError.ErrorType load (ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = load(ref srcBuf, cutVer );

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called before reading; after the two byte fields, load takes a
			// different path from unpack for szInfo.
			srcBuf.disableEndian ();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// 读出数据bNo
			iRet = srcBuf.readUInt8(ref bNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 读出数据bContentType
			iRet = srcBuf.readUInt8(ref bContentType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			{
				// No length prefix here: load always reads LENGTH_szInfo (128) bytes into szInfo,
				// first replacing the array if it is shorter.
				int nPkgSize = (int)LENGTH_szInfo;
				if( szInfo.GetLength(0) < nPkgSize ) {
					szInfo = new byte[LENGTH_szInfo];
				}

				iRet = srcBuf.readCString(ref szInfo, nPkgSize);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
		

			return iRet;
		}

		public TdrError.ErrorType visualize (ref string buffer, Int32 indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType	iRet = visualize(ref destBuf, indent, separator );

			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, Int32 indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// 可视化数据bNo	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[bNo]", "{0:d}", bNo );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 可视化数据bContentType	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[bContentType]", "{0:d}", bContentType );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 可视化数据szInfo	
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator,
				"[szInfo]", szInfo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo)
		{
			
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = getSizeInfo(srcBuf, ref sizeInfo );
			
			return iRet;
		}
		
		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input without reading srcBuf.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	}
}
