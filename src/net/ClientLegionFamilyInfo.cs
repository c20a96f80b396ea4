/*
 * Converts a family record between its fields and TDR byte buffers. pack writes a 64-bit GID, then
 * two zero-terminated names, each behind a back-patched 4-byte length. After them come a 4-byte
 * level, a 1-byte country ID and two 4-byte counts. unpack reads that order back with length
 * checks, while load reads fixed 48-byte name blocks with no prefixes. The byte-array overloads
 * only validate the array and delegate to the TdrWriteBuf or TdrReadBuf overloads, and visualize
 * prints the same fields as labelled text.
 */
namespace net
{
public class ClientLegionFamilyInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// Both name arrays start at their 48-byte maximum so that unpack and load can reuse them.
	/// </summary>
	public ClientLegionFamilyInfo ()
	{
		szFamilyName = new byte[(int)LENGTH_szFamilyName];
		szMasterName = new byte[(int)LENGTH_szMasterName];
	}

	/// <summary>
	/// With BASEVERSION and CURRVERSION both 1, every cutVer passed to pack, unpack or load ends up
	/// as 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public ulong ullFamilyGID;
	/// <summary>
	/// Both name limits include the terminator, so pack accepts at most 47 characters per name.
	/// </summary>
	public static readonly uint LENGTH_szFamilyName = 48;
	public byte[] szFamilyName;
	public static readonly uint LENGTH_szMasterName = 48;
	public byte[] szMasterName;
	/// <summary>
	/// bLevel is an int and travels as 4 bytes in pack, unpack and load.
	/// </summary>
	public int bLevel;
	public byte bCountryID;
	public int iMemberNum;
	public int iProsperity;

	/// <summary>
	/// Does no work and reports success.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// Rejects a null or empty array or a size beyond the array; buffer and usedSize are reassigned
	/// only when packing succeeds.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		 TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 or above CURRVERSION is treated as the latest: 0 and 9 both become 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = destBuf.writeUInt64(this.ullFamilyGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Reserves 4 bytes for the prefix, writes the name and a zero, then patches the byte count
		// into the reserved slot: "Wolf" stores 5 followed by 'W','o','l','f',0.
		int szFamilyNameSizeInfoPos = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		uint szFamilyNameUsedSizeOld = (uint)destBuf.getUsedSize();
		int tmpszFamilyNameLength;
		// A name of 48 or more bytes before its first zero fails with TDR_ERR_STR_LEN_TOO_BIG
		// before its bytes are written.
		tmpszFamilyNameLength = TdrTypeUtil.cstrlen(this.szFamilyName);
		if (tmpszFamilyNameLength >= LENGTH_szFamilyName) 		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(this.szFamilyName, tmpszFamilyNameLength);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt8((byte)(0));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		uint szFamilyNameUsedSize = (uint)destBuf.getUsedSize() - szFamilyNameUsedSizeOld;
		iRet =destBuf.writeUInt32((uint)szFamilyNameUsedSize, szFamilyNameSizeInfoPos);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The master name uses the same reserve and back-patch steps and the same 48-byte limit.
		int szMasterNameSizeInfoPos = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		uint szMasterNameUsedSizeOld = (uint)destBuf.getUsedSize();
		int tmpszMasterNameLength;
		tmpszMasterNameLength = TdrTypeUtil.cstrlen(this.szMasterName);
		if (tmpszMasterNameLength >= LENGTH_szMasterName) 		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(this.szMasterName, tmpszMasterNameLength);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt8((byte)(0));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		uint szMasterNameUsedSize = (uint)destBuf.getUsedSize() - szMasterNameUsedSizeOld;
		iRet =destBuf.writeUInt32((uint)szMasterNameUsedSize, szMasterNameSizeInfoPos);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// After the names come 4 + 1 + 4 + 4 = 13 bytes of numbers, in the order bLevel,
		// bCountryID, iMemberNum, iProsperity.
		iRet = destBuf.writeInt32(this.bLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt8(this.bCountryID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iMemberNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iProsperity);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Same checks as pack, but usedSize is set to the bytes consumed even when unpacking fails
	/// partway.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		 TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		 TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
		 usedSize =  srcBuf.getUsedSize();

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

		// Fields are read in pack order; an error returns at once, leaving the fields read so far
		// overwritten.
		iRet = srcBuf.readUInt64(ref this.ullFamilyGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		uint szFamilyNameSizeInfo = 0;
		iRet = srcBuf.readUInt32(ref szFamilyNameSizeInfo);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The prefix must not exceed the bytes left unread.
		if((int)szFamilyNameSizeInfo > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		// A larger array is allocated only when the current one is too small, and prefixes above
		// 48 are rejected, so the name never needs more than 48 bytes.
		if((int)szFamilyNameSizeInfo > this.szFamilyName.GetLength(0))
		{
			if((int) szFamilyNameSizeInfo <= LENGTH_szFamilyName)
			{
				this.szFamilyName = new byte[szFamilyNameSizeInfo];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		// A zero prefix fails, since a packed name always includes its terminator.
		if (1 > szFamilyNameSizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref this.szFamilyName, (int)szFamilyNameSizeInfo);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The prefix must end on the first zero: 'W','o','l','f',0 with prefix 5 passes, while
		// 'W',0,'x','y',0 with prefix 5 gives cstrlen 1, and 1 + 1 ≠ 5, so it fails with
		// TDR_ERR_STR_LEN_CONFLICT.
		if (this.szFamilyName[(int)szFamilyNameSizeInfo-1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int szFamilyNameLen = TdrTypeUtil.cstrlen(this.szFamilyName) + 1;
		if(szFamilyNameSizeInfo != szFamilyNameLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// The master name repeats the same prefix, bound, terminator and consistency checks.
		uint szMasterNameSizeInfo = 0;
		iRet = srcBuf.readUInt32(ref szMasterNameSizeInfo);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if((int)szMasterNameSizeInfo > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if((int)szMasterNameSizeInfo > this.szMasterName.GetLength(0))
		{
			if((int) szMasterNameSizeInfo <= LENGTH_szMasterName)
			{
				this.szMasterName = new byte[szMasterNameSizeInfo];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		if (1 > szMasterNameSizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref this.szMasterName, (int)szMasterNameSizeInfo);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (this.szMasterName[(int)szMasterNameSizeInfo-1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int szMasterNameLen = TdrTypeUtil.cstrlen(this.szMasterName) + 1;
		if(szMasterNameSizeInfo != szMasterNameLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		iRet = srcBuf.readInt32(ref this.bLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref this.bCountryID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iMemberNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iProsperity);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Same checks and usedSize handling as the unpack wrapper, but decodes the fixed-width layout.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		 TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		 TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
		 usedSize =  srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Turns off the read buffer's endian handling before any read, which unpack does not do.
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

		iRet = srcBuf.readUInt64(ref this.ullFamilyGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Reads exactly 48 bytes per name, with no prefix and no terminator check. A shorter array
		// is first replaced with a full-size one.
		int szFamilyNameCount = 48;
		if(this.szFamilyName.GetLength(0) < szFamilyNameCount)
		{
			this.szFamilyName = new byte[LENGTH_szFamilyName];
		}
		iRet = srcBuf.readCString(ref this.szFamilyName, szFamilyNameCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		int szMasterNameCount = 48;
		if(this.szMasterName.GetLength(0) < szMasterNameCount)
		{
			this.szMasterName = new byte[LENGTH_szMasterName];
		}
		iRet = srcBuf.readCString(ref this.szMasterName, szMasterNameCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The numeric fields follow the names in the same order and widths as in pack.
		iRet = srcBuf.readInt32(ref this.bLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref this.bCountryID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iMemberNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iProsperity);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}


	/// <summary>
	/// Builds the text in a fresh TdrVisualBuf and returns it even after a print error, so it may
	/// be partial.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		 TdrVisualBuf destBuf = new TdrVisualBuf();
		 TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
		 buffer = destBuf.getVisualBuf();

		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Each field is printed under its bracketed name, numbers with "{0:d}" and names through
		// printString, stopping at the first error.
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullFamilyGID]","{0:d}",ullFamilyGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szFamilyName]",this.szFamilyName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szMasterName]",this.szMasterName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bLevel]","{0:d}",bLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bCountryID]","{0:d}",bCountryID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iMemberNum]","{0:d}",iMemberNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iProsperity]","{0:d}",iProsperity);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Validates the size against the array and delegates, but the buffer overload never supplies a
	/// size.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		 TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}
	/// <summary>
	/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call without reading srcBuf or setting
	/// sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
