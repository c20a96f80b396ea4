/*
 * Two record types copy a fixed set of history fields to and from byte buffers through the Tdr
 * buffer helpers, plus a text dump. In each class, the byte-array overloads of pack, unpack, load
 * and getSizeInfo check the array, wrap it in a write or read buffer and delegate to the buffer
 * overload. pack and unpack share one wire layout, in which the string goes out as a 4-byte length
 * prefix filled in after the bytes, followed by a terminating zero. load reads a second layout
 * with endian conversion turned off and the string as a fixed 48-byte block. Every step returns
 * the first non-success error it meets, leaving the fields read so far already overwritten.
 */
using System;


namespace net
{
	/// <summary>
	/// Record whose last two fields exist only from version 4 on, so a caller's cutVer decides
	/// whether they are written or read.
	/// </summary>
	public  class NanmanInvadeHistoryRec : IPackable,IUnpackable,tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates the string buffer at its full 48-byte capacity, so the string fits without a
		/// later resize unless unpack swaps the array for a smaller one.
		/// </summary>
		public  NanmanInvadeHistoryRec()
		{
			{
				szLeaderKing = new byte[48];
			}
		}
		public static readonly UInt32 BASEVERSION = 1;
		/// <summary>
		/// Equals both field-version constants below, so a clamped cutVer always includes the two
		/// trailing fields.
		/// </summary>
		public static readonly UInt32 CURRVERSION = 4;
		public static readonly UInt32 VERSION_dwTreasurePlayerNum = 4;
		public static readonly UInt32 VERSION_dwMusicianPlayerNum = 4;
		public System.UInt32 dwTime;
		public static readonly UInt32 LENGTH_szLeaderKing = 48;
		// buff of the string, the max size is (48)
		public byte[] szLeaderKing;
		public System.UInt32 dwScore;
		public System.UInt32 dwArmerit;
		public System.UInt32 dwTreasure;
		public System.UInt32 dwMusician;
		public System.UInt32 dwKillNum;
		public System.UInt32 dwDstWorld;
		public System.Int32 iLevel;
		public System.UInt32 dwTreasurePlayerNum;
		public System.UInt32 dwMusicianPlayerNum;

		/// <summary>
		/// Does no setup and reports success; the fields keep whatever values they hold.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// The size passed in must not exceed the array length. buffer and usedSize are replaced
		/// only when packing succeeds, so a failed call leaves the caller's usedSize as it was.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size ,ref int usedSize, UInt32 cutVer)
		{
			if( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Writes fields in declaration order. Each write's status is checked before the next one,
		/// so a short buffer stops packing at the first field that does not fit.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means "current", and any value above 4 is clamped to 4. Values 1 to 3
			// stay as given.
			if(0 == cutVer || CURRVERSION < cutVer)  
			{
				cutVer = CURRVERSION;
			}

			// After clamping, only 0 could fall below BASEVERSION, and that case was already
			// mapped to CURRVERSION, so this branch is reached only if BASEVERSION is raised.
			if(BASEVERSION > cutVer)  
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeUInt32(dwTime);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Remembers where the 4-byte length prefix goes and reserves it now; the length is
			// known only after the string bytes are written.
			int iTypeInfoPos0 = destBuf.getUsedSize();
			iRet = destBuf.reserve( 4);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			int iBeginPos0  = destBuf.getUsedSize();
			int wStrLen0 = TdrTypeUtil.cstrlen(szLeaderKing);
			// A string of 48 or more bytes before its zero would leave no room for the terminator
			// in the 48-byte capacity, so it is refused before anything is written.
			if(wStrLen0 >=  48)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szLeaderKing,wStrLen0);

			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Writes the terminator explicitly, so the measured length always counts one extra
			// byte. For example, "Ab" writes 2 bytes plus the zero, giving a length of 3.
			iRet = destBuf.writeUInt8(0); 
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			// Backpatches the prefix at the reserved position without moving the write position.
			// unpack relies on this value including the terminator.
			UInt32 iLen0 = (UInt32)(destBuf.getUsedSize() - iBeginPos0) ;
			iRet = destBuf.writeUInt32((UInt32)iLen0,iTypeInfoPos0);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(dwScore);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(dwArmerit);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(dwTreasure);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(dwMusician);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(dwKillNum);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(dwDstWorld);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iLevel);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}






			// Both trailing fields are written only when cutVer is 4. With an empty string at
			// version 4 the record takes 4+4+1+28+8 = 45 bytes, and 37 at versions 1 to 3.
			if (VERSION_dwTreasurePlayerNum <= cutVer)
			{


				iRet = destBuf.writeUInt32(dwTreasurePlayerNum);
				if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}



			if (VERSION_dwMusicianPlayerNum <= cutVer)
			{


				iRet = destBuf.writeUInt32(dwMusicianPlayerNum);
				if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}



			return iRet;

		}

		/// <summary>
		/// usedSize is set even when unpacking fails and then reports how far reading got. The size
		/// passed in must not exceed the array length.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size , ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf= new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack( ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;

		}


		/// <summary>
		/// Mirrors pack field for field, and the caller must pass the same cutVer used when
		/// packing. Otherwise the trailing fields are misread or left behind in the buffer.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(0 == cutVer || CURRVERSION < cutVer)  
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)  
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt32(ref dwTime);
			if ((int)iRet != 0)
			{
				return iRet;
			}

			// Reads the length prefix written by pack, which counts the string bytes plus the
			// terminator.
			UInt32 iTypeInfo = 0;
			iRet = srcBuf.readUInt32(ref iTypeInfo);

			if ((int)iRet != 0)
			{
				return iRet;
			}

			// Refuses a prefix longer than the unread remainder before any string bytes are
			// consumed.
			if ((int)iTypeInfo > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}


			// Grows the array only when it is shorter than the incoming string, and to exactly
			// that length. A prefix above 48 is rejected, because pack never produces one.
			if ((int)iTypeInfo > szLeaderKing.GetLength(0))
			{
				if((int)iTypeInfo <= LENGTH_szLeaderKing)
				{
					szLeaderKing =new byte[(int)iTypeInfo];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

			}
			// A prefix of 0 cannot hold even the terminator, so it is refused.
			if (1 > iTypeInfo)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szLeaderKing,(int)iTypeInfo);
			if((int)iRet != 0)
			{
				return iRet;
			}

			// The last byte counted by the prefix must be the terminator that pack appended.
			if(szLeaderKing[((int)iTypeInfo -1 )] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// The first zero must also be that last byte. For a prefix of 3, "Ab\0" passes, while
			// "A\0\0" gives 1+1 = 2 and is refused as a conflict.
			int strLen0 = TdrTypeUtil.cstrlen(szLeaderKing) + 1;
			if (iTypeInfo != strLen0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			iRet = srcBuf.readUInt32(ref dwScore);
			if ((int)iRet != 0)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwArmerit);
			if ((int)iRet != 0)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwTreasure);
			if ((int)iRet != 0)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwMusician);
			if ((int)iRet != 0)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwKillNum);
			if ((int)iRet != 0)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwDstWorld);
			if ((int)iRet != 0)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iLevel);
			if ((int)iRet != 0)
			{
				return iRet;
			}

			// When cutVer is below 4 these fields are absent from the input and are reset to 0, so
			// values from an earlier read do not linger.
			if (VERSION_dwTreasurePlayerNum <= cutVer)
			{
				iRet = srcBuf.readUInt32(ref dwTreasurePlayerNum);
				if ((int)iRet != 0)
				{
					return iRet;
				}
			}
			else
			{
				dwTreasurePlayerNum = 0;
			}

			if (VERSION_dwMusicianPlayerNum <= cutVer)
			{
				iRet = srcBuf.readUInt32(ref dwMusicianPlayerNum);
				if ((int)iRet != 0)
				{
					return iRet;
				}
			}
			else
			{
				dwMusicianPlayerNum = 0;
			}


			return iRet;

		}


	/// <summary>
	/// Same wrapper pattern as unpack, but it decodes the fixed-width layout read by load, not the
	/// prefixed one.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size , ref int usedSize, UInt32 cutVer)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf= new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = load( ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;

	}


	/// <summary>
	/// Endian conversion is turned off on the caller's buffer before reading, so the source's byte
	/// order is kept. The setting stays on that buffer after this call returns.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if(0 == cutVer || CURRVERSION < cutVer)  
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)  
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readUInt32(ref dwTime);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		// This layout stores the string as a fixed 48-byte block with no length prefix, so the
		// block is read whole and its terminator is not checked.
		int iLength0 = 48;


		// Restores the full 48-byte capacity if unpack had replaced the array with a shorter one.
		if ((int)iLength0 > szLeaderKing.GetLength(0))
		{
			szLeaderKing = new byte[(int)LENGTH_szLeaderKing];
		}



		iRet = srcBuf.readCString(ref szLeaderKing,iLength0);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwScore);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwArmerit);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwTreasure);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwMusician);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwKillNum);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwDstWorld);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iLevel);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		// Applies the same version gate as unpack: the fields are read at version 4 and zeroed
		// below it.
		if (VERSION_dwTreasurePlayerNum <= cutVer)
		{


			iRet = srcBuf.readUInt32(ref dwTreasurePlayerNum);
			if ((int)iRet != 0)
			{
						return iRet;
			}

		}
		else
		{
			dwTreasurePlayerNum = 0;
		}

		if (VERSION_dwMusicianPlayerNum <= cutVer)
		{


			iRet = srcBuf.readUInt32(ref dwMusicianPlayerNum);
			if ((int)iRet != 0)
			{
						return iRet;
			}

		}
		else
		{
			dwMusicianPlayerNum = 0;
		}


		return iRet;
	}

	/// <summary>
	/// Builds the dump in a fresh visual buffer and returns whatever text was produced, even when a
	/// later field fails to print.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
	{
		TdrVisualBuf InstVisualStr = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref InstVisualStr,indent,separator);
		buffer = InstVisualStr.getVisualBuf();
		return iRet;
	}

	/// <summary>
	/// Prints every field, both trailing fields included, whatever version the data came from. A
	/// field whose version was below 4 therefore shows as 0 after unpack or load.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwTime]", "{0:d}", dwTime);

		if (iRet != 0)
		{
			return iRet;
		}

		// Prints the string buffer through the string helper; the other fields use the decimal
		// format "{0:d}".
		iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szLeaderKing]", szLeaderKing);
		if (iRet != 0)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwScore]", "{0:d}", dwScore);

		if (iRet != 0)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwArmerit]", "{0:d}", dwArmerit);

		if (iRet != 0)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwTreasure]", "{0:d}", dwTreasure);

		if (iRet != 0)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwMusician]", "{0:d}", dwMusician);

		if (iRet != 0)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwKillNum]", "{0:d}", dwKillNum);

		if (iRet != 0)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwDstWorld]", "{0:d}", dwDstWorld);

		if (iRet != 0)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLevel]", "{0:d}", iLevel);

		if (iRet != 0)
		{
			return iRet;
		}



		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwTreasurePlayerNum]", "{0:d}", dwTreasurePlayerNum);

		if (iRet != 0)
		{
			return iRet;
		}



		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwMusicianPlayerNum]", "{0:d}", dwMusicianPlayerNum);

		if (iRet != 0)
		{
			return iRet;
		}





		return iRet;

	}



	/// <summary>
	/// Checks the array and size, then delegates to the buffer overload below and returns its
	/// result.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf;
		srcBuf = new TdrReadBuf(ref buffer,size);

		TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo);
		return iRet;
	}


		/// <summary>
		/// Inspects nothing and always reports that no size information is defined for this record.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		}


	/// <summary>
	/// Record with a single version, so cutVer has no effect on its layout beyond the range check.
	/// Its string sits between the loss counters and dwDstWorld.
	/// </summary>
	public  class NanmanDefenderHistoryRec : IPackable,IUnpackable,tsf4g_csharp_interface
	{
		public  NanmanDefenderHistoryRec()
		{
			{
				szLeaderKing = new byte[48];
			}
		}
		public static readonly UInt32 BASEVERSION = 1;
		/// <summary>
		/// With BASEVERSION and CURRVERSION both 1, every accepted cutVer becomes 1 after clamping.
		/// </summary>
		public static readonly UInt32 CURRVERSION = 1;
		public System.UInt32 dwTime;
		public System.UInt32 dwKillNum;
		public System.UInt32 dwLossTreasure;
		public System.UInt32 dwLossMusician;
		public static readonly UInt32 LENGTH_szLeaderKing = 48;
		// buff of the string, the max size is (48)
		public byte[] szLeaderKing;
		public System.UInt32 dwDstWorld;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Follows the same contract as the first record's pack: buffer and usedSize change only on
		/// success.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size ,ref int usedSize, UInt32 cutVer)
		{
			if( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Writes four fixed fields, then the prefixed string, then dwDstWorld. With an empty
		/// string this is 16+4+1+4 = 25 bytes.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(0 == cutVer || CURRVERSION < cutVer)  
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)  
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeUInt32(dwTime);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(dwKillNum);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(dwLossTreasure);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(dwLossMusician);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Reserves the 4-byte length slot ahead of the string and fills it once the string and
			// its terminator have been written.
			int iTypeInfoPos0 = destBuf.getUsedSize();
			iRet = destBuf.reserve( 4);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			int iBeginPos0  = destBuf.getUsedSize();
			int wStrLen0 = TdrTypeUtil.cstrlen(szLeaderKing);
			// Refuses strings with 48 or more bytes before the zero, since the terminator must
			// still fit.
			if(wStrLen0 >=  48)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szLeaderKing,wStrLen0);

			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0); 
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			// The stored length includes the terminator written just above.
			UInt32 iLen0 = (UInt32)(destBuf.getUsedSize() - iBeginPos0) ;
			iRet = destBuf.writeUInt32((UInt32)iLen0,iTypeInfoPos0);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(dwDstWorld);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;

		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size , ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf= new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack( ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;

		}


		/// <summary>
		/// Reads fields in the same order pack writes them, because the layout carries no field
		/// tags.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(0 == cutVer || CURRVERSION < cutVer)  
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)  
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt32(ref dwTime);
			if ((int)iRet != 0)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwKillNum);
			if ((int)iRet != 0)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwLossTreasure);
			if ((int)iRet != 0)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwLossMusician);
			if ((int)iRet != 0)
			{
				return iRet;
			}

			// Validates the string prefix the same way as the first record's unpack does: space
			// left in the input, at most 48, at least 1, and a zero as its last and first
			// terminator.
			UInt32 iTypeInfo = 0;
			iRet = srcBuf.readUInt32(ref iTypeInfo);

			if ((int)iRet != 0)
			{
				return iRet;
			}

			if ((int)iTypeInfo > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}


			if ((int)iTypeInfo > szLeaderKing.GetLength(0))
			{
				if((int)iTypeInfo <= LENGTH_szLeaderKing)
				{
					szLeaderKing =new byte[(int)iTypeInfo];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

			}
			if (1 > iTypeInfo)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szLeaderKing,(int)iTypeInfo);
			if((int)iRet != 0)
			{
				return iRet;
			}

			// Rejects input whose counted bytes do not end in the terminator.
			if(szLeaderKing[((int)iTypeInfo -1 )] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// Rejects input with an embedded zero before the counted end.
			int strLen0 = TdrTypeUtil.cstrlen(szLeaderKing) + 1;
			if (iTypeInfo != strLen0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			iRet = srcBuf.readUInt32(ref dwDstWorld);
			if ((int)iRet != 0)
			{
				return iRet;
			}


			return iRet;

		}


	public TdrError.ErrorType load(ref byte[] buffer, int size , ref int usedSize, UInt32 cutVer)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf= new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = load( ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;

	}


	/// <summary>
	/// Turns off endian conversion on the caller's buffer and reads the fixed-width layout, with
	/// the string as a whole 48-byte block.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if(0 == cutVer || CURRVERSION < cutVer)  
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)  
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readUInt32(ref dwTime);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwKillNum);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwLossTreasure);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwLossMusician);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		int iLength0 = 48;


		// Brings the array back to 48 bytes if unpack had shortened it, so the fixed-size read has
		// room.
		if ((int)iLength0 > szLeaderKing.GetLength(0))
		{
			szLeaderKing = new byte[(int)LENGTH_szLeaderKing];
		}



		iRet = srcBuf.readCString(ref szLeaderKing,iLength0);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwDstWorld);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
	{
		TdrVisualBuf InstVisualStr = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref InstVisualStr,indent,separator);
		buffer = InstVisualStr.getVisualBuf();
		return iRet;
	}

	/// <summary>
	/// Prints the fields in the same order as the wire layout, stopping at the first helper error.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwTime]", "{0:d}", dwTime);

		if (iRet != 0)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwKillNum]", "{0:d}", dwKillNum);

		if (iRet != 0)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwLossTreasure]", "{0:d}", dwLossTreasure);

		if (iRet != 0)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwLossMusician]", "{0:d}", dwLossMusician);

		if (iRet != 0)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szLeaderKing]", szLeaderKing);
		if (iRet != 0)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwDstWorld]", "{0:d}", dwDstWorld);

		if (iRet != 0)
		{
			return iRet;
		}


		return iRet;

	}



	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf;
		srcBuf = new TdrReadBuf(ref buffer,size);

		TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo);
		return iRet;
	}


		/// <summary>
		/// Always reports that no size information is defined, whatever the buffer holds.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		}
}
