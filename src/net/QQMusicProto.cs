/*
 * Three message types for a music search service, each converting between its public fields and a
 * binary buffer through the TDR helper classes: a search request (keyword string, page, count), a
 * search response (the same keyword and page data plus a total and up to 100 song records), and a
 * request that carries one song ID string. Each byte-array overload of pack, unpack, load and
 * getSizeInfo checks the array, wraps it in a TdrWriteBuf or TdrReadBuf and hands off to the
 * buffer overload. pack and unpack use a layout where each string has a 4-byte length prefix. load
 * reads a fixed-width layout instead: 128 string bytes with no prefix. visualize renders the
 * fields as labelled text.
 */
namespace net
{

	/// <summary>
	/// Search request: a NUL-terminated keyword byte string followed by two unsigned 32-bit values,
	/// dwPage and dwNum, which the code writes and reads after the keyword in that order.
	/// </summary>
	public class CSReqSearchQQMusic : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Only the bytes before the first zero are sent, so the 128-byte capacity holds at most
		/// 127 content bytes plus the terminator that pack appends.
		/// </summary>
		public byte[]	szKeywords;
		public uint	dwPage;	
		public uint	dwNum;	
		public CSReqSearchQQMusic()
		{
			szKeywords = new byte[LENGTH_szKeywords];
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// The same limit sizes the buffer the constructor allocates and caps the length prefix
		/// that unpack will accept.
		/// </summary>
		public static readonly uint LENGTH_szKeywords = 128;
		/// <summary>
		/// Returns no error and changes no field, so fields keep their constructor values.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array. On success the caller's
		/// array is replaced by wBuf.getBeginPtr() and usedSize gets the bytes written; on failure
		/// usedSize is left unchanged.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if (buffer == null ||
				buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			TdrWriteBuf wBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType eRet = pack(ref wBuf, cutVer);
			if( eRet == TdrError.ErrorType.TDR_NO_ERROR )
			{
				buffer = wBuf.getBeginPtr();
				usedSize = wBuf.getUsedSize();
			}

			return eRet;
		}

		public TdrError. ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. While BASEVERSION and
			// CURRVERSION are both 1, cutVer always ends as 1 and the too-small branch cannot be
			// reached.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The 4-byte slot reserved here is filled in later with the string's byte count, which
			// is known only after the string and its terminator are written.
			int iSizePos = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int iSizeBegin = destBuf.getUsedSize();
			// The keyword plus the appended zero must fit in 128 bytes, so a content length of 128
			// or more is rejected before anything else is written.
			int len = TdrTypeUtil.cstrlen(szKeywords);
			if (len >= LENGTH_szKeywords)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szKeywords, len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Example: keyword "abc" gives len 3; three bytes plus the zero are written, so iSize
			// is 4, and the output starts with the uint32 4 followed by 'a','b','c',0.
			int iSize = destBuf.getUsedSize() - iSizeBegin;
			iRet = destBuf.writeUInt32((uint)iSize, iSizePos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The two numeric fields follow the string directly, with no prefix of their own;
			// unpack reads them back in this same order.
			iRet = destBuf.writeUInt32(dwPage);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(dwNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Unlike pack, usedSize is set even when unpacking fails, so it tells the caller how far
		/// reading got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if (buffer == null ||
				buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			TdrReadBuf rBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType eRet = unpack(ref rBuf, cutVer);
			usedSize = rBuf.getUsedSize();

			return eRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer )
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

			// The prefix is checked against the bytes remaining before any array is allocated or
			// filled, so a truncated message fails with a short-buffer error.
			uint iSize = 0;
			iRet = srcBuf.readUInt32(ref iSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (iSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			// The keyword array only grows. A prefix larger than the current array but no more
			// than 128 gets a new array of exactly iSize bytes. A larger prefix is rejected, and a
			// smaller one reuses the existing array.
			if(iSize > szKeywords.GetLength(0))
			{
				if(iSize<=LENGTH_szKeywords)
				{
					szKeywords = new byte[iSize];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			// Even an empty string carries its terminator, so a valid prefix is at least 1.
			if (1 > iSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szKeywords, (int)iSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Two checks must both pass. The last byte read must be zero, and the first zero must
			// be that last byte. Example: iSize 4 with bytes 'a',0,'b',0 passes the first check,
			// but cstrlen+1 is 2, not 4, so it fails as a conflict.
			if (0 != szKeywords[iSize-1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iStrLen = TdrTypeUtil.cstrlen(szKeywords) + 1;
			if (iSize != iStrLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			iRet = srcBuf.readUInt32(ref dwPage);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Same argument checks as unpack, and usedSize is likewise set whether or not loading
		/// succeeds.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null ||
				buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			TdrReadBuf rBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType eRet = load(ref rBuf, cutVer);
			usedSize = rBuf.getUsedSize();

			return eRet;
		}

		/// <summary>
		/// disableEndian is called before any read, so it affects every field read below. No length
		/// prefix is read, so bytes produced by pack must go through unpack, not load.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer )
		{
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

			// Always consumes 128 bytes for the keyword. A caller-assigned array shorter than that
			// is replaced with a fresh 128-byte one before reading.
			int iSize = 128;
			if (szKeywords.GetLength(0) < iSize)
			{
				szKeywords = new byte[LENGTH_szKeywords];
			}


			iRet = srcBuf.readCString(ref szKeywords, iSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwPage);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Text goes into a fresh TdrVisualBuf and is copied to buffer even when visualizing stops
		/// early with an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType eRet = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();

			return eRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Each field is printed under its bracketed name; the numbers use the "{0:d}" format.
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szKeywords]", szKeywords);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPage]", "{0:d}", dwPage);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNum]", "{0:d}", dwNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Checks the array and wraps it, but the buffer overload below returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading it or setting sizeInfo, so this message
		/// never reports size information.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf rBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType eRet = getSizeInfo(rBuf, ref sizeInfo);

			return eRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
		
	/// <summary>
	/// Search response: echoes the keyword, page and count, adds dwTotolNum, and carries the first
	/// dwNum entries of astSongInfoList.
	/// </summary>
	public class CSResSearchQQMusic : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public byte[]	szKeywords;
		public uint	dwTotolNum;	
		public uint	dwPage;	
		public uint	dwNum;	
		/// <summary>
		/// Fixed at 100 slots by the constructor; dwNum says how many leading slots are written by
		/// pack, read by unpack and printed by visualize.
		/// </summary>
		public QQMusicSongInfo[]	astSongInfoList;
		/// <summary>
		/// Every slot is filled with a new record, so pack can call each of the first dwNum entries
		/// without allocating.
		/// </summary>
		public CSResSearchQQMusic()
		{
			szKeywords = new byte[LENGTH_szKeywords];
			astSongInfoList = new QQMusicSongInfo[100];
			for(int i=0;i<100;++i)
			{
				astSongInfoList[i] = new QQMusicSongInfo();
			}
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public static readonly uint LENGTH_szKeywords = 128;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if (buffer == null ||
				buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			TdrWriteBuf wBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType eRet = pack(ref wBuf, cutVer);
			if( eRet == TdrError.ErrorType.TDR_NO_ERROR )
			{
				buffer = wBuf.getBeginPtr();
				usedSize = wBuf.getUsedSize();
			}

			return eRet;
		}

		public TdrError. ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer )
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

			int iSizePos = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Same prefixed-string encoding as in the request: reserve 4 bytes, write the content
			// and a zero, then backfill the count.
			int iSizeBegin = destBuf.getUsedSize();
			int len = TdrTypeUtil.cstrlen(szKeywords);
			if (len >= LENGTH_szKeywords)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szKeywords, len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iSize = destBuf.getUsedSize() - iSizeBegin;
			iRet = destBuf.writeUInt32((uint)iSize, iSizePos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Header order on the wire: total, page, count. Unpack and load read the same order.
			iRet = destBuf.writeUInt32(dwTotolNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(dwPage);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(dwNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// These limits are checked after dwNum has already been written, so on failure the
			// buffer holds a partial message. More than 100 records is refused outright.
			if (100 < dwNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// The array is public and can be replaced, so it is checked to hold at least dwNum
			// records before indexing.
			if (astSongInfoList.Length < dwNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			// Each record writes itself into the same buffer with the same cutVer. Example: dwNum
			// 3 writes the header and then records 0, 1 and 2 back to back.
			for (int i=0; i < dwNum; ++i)
			{
				iRet = astSongInfoList[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if (buffer == null ||
				buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			TdrReadBuf rBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType eRet = unpack(ref rBuf, cutVer);
			usedSize = rBuf.getUsedSize();

			return eRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer )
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

			uint iSize = 0;
			iRet = srcBuf.readUInt32(ref iSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Same prefix, growth and terminator checks as the request's unpack.
			if (iSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if(iSize > szKeywords.GetLength(0))
			{
				if(iSize<=LENGTH_szKeywords)
				{
					szKeywords = new byte[iSize];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			if (1 > iSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szKeywords, (int)iSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 != szKeywords[iSize-1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iStrLen = TdrTypeUtil.cstrlen(szKeywords) + 1;
			if (iSize != iStrLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			iRet = srcBuf.readUInt32(ref dwTotolNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwPage);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Counts above 100 are refused before any record is read. A shorter array is replaced
			// with exactly dwNum fresh records; otherwise existing records are reused, and slots
			// past dwNum keep whatever they held.
			if (100 < dwNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			if (astSongInfoList.Length < dwNum)
			{
				astSongInfoList = new QQMusicSongInfo[dwNum];
				for (int i=0; i < dwNum; ++i)
				{
					astSongInfoList[i] = new QQMusicSongInfo();
				}
			}

			// Records are read in order from the same buffer. The first failure returns at once,
			// leaving earlier records filled and later ones unchanged.
			for (int i=0; i < dwNum; ++i)
			{
				iRet = astSongInfoList[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null ||
				buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			TdrReadBuf rBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType eRet = load(ref rBuf, cutVer);
			usedSize = rBuf.getUsedSize();

			return eRet;
		}

		/// <summary>
		/// Fixed layout: 128 keyword bytes, three uint32 values, then always 100 records loaded
		/// through each record's own load, whatever dwNum says.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer )
		{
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

			int iSize = 128;
			if (szKeywords.GetLength(0) < iSize)
			{
				szKeywords = new byte[LENGTH_szKeywords];
			}


			iRet = srcBuf.readCString(ref szKeywords, iSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwTotolNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwPage);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Grows the list to 100 records if a caller left it shorter, because the loop below
			// indexes all 100 slots.
			if (astSongInfoList.Length < 100)
			{
				astSongInfoList = new QQMusicSongInfo[100];
				for (int i=0; i < 100; ++i)
				{
					astSongInfoList[i] = new QQMusicSongInfo();
				}
			}

			for (int i=0; i < 100; ++i)
			{
				iRet = astSongInfoList[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType eRet = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();

			return eRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szKeywords]", szKeywords);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTotolNum]", "{0:d}", dwTotolNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPage]", "{0:d}", dwPage);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNum]", "{0:d}", dwNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The header fields are printed before the count check, so a count above 100 leaves
			// them in the output and returns an error.
			if (100 < dwNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for(int i=0; i<dwNum;++i)
			{
				// Null slots are skipped silently. Each other record gets an indexed label and
				// then its own fields.
				if (astSongInfoList[i] == null)
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSongInfoList]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// Nested records are indented one level deeper, except when indent is negative, in
				// which case it is passed through unchanged.
				if (0 > indent)
				{
					iRet = astSongInfoList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astSongInfoList[i].visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		/// <summary>
		/// Same behaviour as in the request: the buffer overload always answers
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf rBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType eRet = getSizeInfo(rBuf, ref sizeInfo);

			return eRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
		
	/// <summary>
	/// Song-ID request: a single NUL-terminated byte string of at most 127 content bytes, encoded
	/// with the same prefixed layout as the keywords above.
	/// </summary>
	public class CSReqGetQQMusicUrl : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public byte[]	szSongID;
		public CSReqGetQQMusicUrl()
		{
			szSongID = new byte[LENGTH_szSongID];
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public static readonly uint LENGTH_szSongID = 128;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if (buffer == null ||
				buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			TdrWriteBuf wBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType eRet = pack(ref wBuf, cutVer);
			if( eRet == TdrError.ErrorType.TDR_NO_ERROR )
			{
				buffer = wBuf.getBeginPtr();
				usedSize = wBuf.getUsedSize();
			}

			return eRet;
		}

		public TdrError. ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer )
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

			// Wire layout: a 4-byte count, the ID bytes, then a zero. The count covers content
			// plus terminator, so a 5-byte ID gives a count of 6.
			int iSizePos = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int iSizeBegin = destBuf.getUsedSize();
			int len = TdrTypeUtil.cstrlen(szSongID);
			if (len >= LENGTH_szSongID)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szSongID, len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iSize = destBuf.getUsedSize() - iSizeBegin;
			iRet = destBuf.writeUInt32((uint)iSize, iSizePos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if (buffer == null ||
				buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			TdrReadBuf rBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType eRet = unpack(ref rBuf, cutVer);
			usedSize = rBuf.getUsedSize();

			return eRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer )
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

			uint iSize = 0;
			iRet = srcBuf.readUInt32(ref iSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (iSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			// The same growth rules apply: an array exactly iSize long is allocated only when the
			// prefix exceeds the current length and is no more than 128.
			if(iSize > szSongID.GetLength(0))
			{
				if(iSize<=LENGTH_szSongID)
				{
					szSongID = new byte[iSize];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			if (1 > iSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szSongID, (int)iSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The prefix must end on the only zero in the string; an embedded zero or a missing
			// terminator returns a conflict.
			if (0 != szSongID[iSize-1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iStrLen = TdrTypeUtil.cstrlen(szSongID) + 1;
			if (iSize != iStrLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null ||
				buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			TdrReadBuf rBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType eRet = load(ref rBuf, cutVer);
			usedSize = rBuf.getUsedSize();

			return eRet;
		}

		/// <summary>
		/// Reads exactly 128 bytes with no prefix, after disabling endian conversion on srcBuf, so
		/// it pairs only with fixed-width data and not with pack's output.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer )
		{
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

			int iSize = 128;
			if (szSongID.GetLength(0) < iSize)
			{
				szSongID = new byte[LENGTH_szSongID];
			}


			iRet = srcBuf.readCString(ref szSongID, iSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType eRet = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();

			return eRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Only the one field exists, so the text output is a single labelled string.
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSongID]", szSongID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf rBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType eRet = getSizeInfo(rBuf, ref sizeInfo);

			return eRet;
		}
		/// <summary>
		/// Reports no size information for this message either.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
