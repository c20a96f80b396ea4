/*
 * Converts one legion record between its fields and TDR byte buffers. pack writes a 64-bit GID,
 * then each of the three strings behind a back-patched 4-byte length, with two 4-byte counts and a
 * 1-byte state between the second and third string. unpack reads that same order back and checks
 * each length prefix. load instead reads fixed-width string blocks with no prefixes, and visualize
 * prints the fields as labelled text. Each byte-array overload validates the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf and delegates, so the field order of pack and unpack must stay in step
 * for a round trip.
 */
namespace net
{
public class ApplyLegionInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// Each string array starts at its maximum size (32, 48 and 128 bytes), so unpack and load
	/// normally reuse these arrays rather than allocating.
	/// </summary>
	public ApplyLegionInfo ()
	{
		szLegionName = new byte[(int)LENGTH_szLegionName];
		szLegionMasterName = new byte[(int)LENGTH_szLegionMasterName];
		szDeclaration = new byte[(int)LENGTH_szDeclaration];
	}

	/// <summary>
	/// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; with both at
	/// 1, every incoming cutVer is normalized to 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Size of szLegionName including its terminating zero: pack accepts at most 31 characters, and
	/// unpack accepts a length prefix of at most 32.
	/// </summary>
	public static readonly uint LENGTH_szLegionName = 32;
	public ulong ullLegionGID;
	public byte[] szLegionName;
	public static readonly uint LENGTH_szLegionMasterName = 48;
	public byte[] szLegionMasterName;
	public int iMemberNum;
	public int iCityNum;
	public byte bRecruitState;
	public static readonly uint LENGTH_szDeclaration = 128;
	public byte[] szDeclaration;

	/// <summary>
	/// Does no work and reports success; fields keep whatever the constructor or earlier calls left
	/// in them.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// Rejects a null or empty array or a size larger than the array, then packs into the first
	/// size bytes; buffer and usedSize are reassigned only on success.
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
		// A cutVer of 0 or above CURRVERSION means the latest version: both 0 and 7 become 1 here,
		// so the next check cannot fail with the current values.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = destBuf.writeUInt64(this.ullLegionGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The prefix is written after the string is known: its position is remembered, 4 bytes are
		// reserved, and once the bytes and terminator are written, their count is patched into
		// that slot.
		int szLegionNameSizeInfoPos = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		uint szLegionNameUsedSizeOld = (uint)destBuf.getUsedSize();
		int tmpszLegionNameLength;
		// A length of 32 or more fails with TDR_ERR_STR_LEN_TOO_BIG before any string byte is
		// written, leaving only the reserved prefix in the buffer.
		tmpszLegionNameLength = TdrTypeUtil.cstrlen(this.szLegionName);
		if (tmpszLegionNameLength >= LENGTH_szLegionName) 		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(this.szLegionName, tmpszLegionNameLength);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The explicit terminator makes the patched prefix the length plus one: "abc" writes
		// 'a','b','c',0 and stores 4.
		iRet = destBuf.writeUInt8((byte)(0));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		uint szLegionNameUsedSize = (uint)destBuf.getUsedSize() - szLegionNameUsedSizeOld;
		iRet =destBuf.writeUInt32((uint)szLegionNameUsedSize, szLegionNameSizeInfoPos);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Same reserve, write, terminate and back-patch steps as szLegionName, with a 48-byte
		// limit (at most 47 characters).
		int szLegionMasterNameSizeInfoPos = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		uint szLegionMasterNameUsedSizeOld = (uint)destBuf.getUsedSize();
		int tmpszLegionMasterNameLength;
		tmpszLegionMasterNameLength = TdrTypeUtil.cstrlen(this.szLegionMasterName);
		if (tmpszLegionMasterNameLength >= LENGTH_szLegionMasterName) 		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(this.szLegionMasterName, tmpszLegionMasterNameLength);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt8((byte)(0));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		uint szLegionMasterNameUsedSize = (uint)destBuf.getUsedSize() - szLegionMasterNameUsedSizeOld;
		iRet =destBuf.writeUInt32((uint)szLegionMasterNameUsedSize, szLegionMasterNameSizeInfoPos);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Member and city counts go out as 4-byte signed values and the recruit state as a single
		// byte, between the master name and the declaration.
		iRet = destBuf.writeInt32(this.iMemberNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iCityNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt8(this.bRecruitState);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The declaration follows the same pattern with a 128-byte limit (at most 127 characters).
		int szDeclarationSizeInfoPos = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		uint szDeclarationUsedSizeOld = (uint)destBuf.getUsedSize();
		int tmpszDeclarationLength;
		tmpszDeclarationLength = TdrTypeUtil.cstrlen(this.szDeclaration);
		if (tmpszDeclarationLength >= LENGTH_szDeclaration) 		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(this.szDeclaration, tmpszDeclarationLength);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt8((byte)(0));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		uint szDeclarationUsedSize = (uint)destBuf.getUsedSize() - szDeclarationUsedSizeOld;
		iRet =destBuf.writeUInt32((uint)szDeclarationUsedSize, szDeclarationSizeInfoPos);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Same buffer checks as pack, but usedSize is set to the bytes consumed even when unpacking
	/// fails partway.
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

		// Fields are read in exactly the order pack writes them; an error returns at once, leaving
		// the fields already read overwritten.
		iRet = srcBuf.readUInt64(ref this.ullLegionGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		uint szLegionNameSizeInfo = 0;
		iRet = srcBuf.readUInt32(ref szLegionNameSizeInfo);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The prefix must fit in the bytes still unread, or nothing is read into the string.
		if((int)szLegionNameSizeInfo > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		// The array is replaced only when it is too small for the prefix, and a prefix above 32 is
		// rejected. As a result, the array never exceeds LENGTH_szLegionName.
		if((int)szLegionNameSizeInfo > this.szLegionName.GetLength(0))
		{
			if((int) szLegionNameSizeInfo <= LENGTH_szLegionName)
			{
				this.szLegionName = new byte[szLegionNameSizeInfo];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		// A zero prefix is rejected, because every packed string carries at least its terminator.
		if (1 > szLegionNameSizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref this.szLegionName, (int)szLegionNameSizeInfo);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The last byte read must be zero, and it must also be the first zero. A prefix of 4 with
		// bytes 'a','b',0,0 passes this check, but cstrlen gives 2, and 2 + 1 ≠ 4, so it fails
		// with TDR_ERR_STR_LEN_CONFLICT.
		if (this.szLegionName[(int)szLegionNameSizeInfo-1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int szLegionNameLen = TdrTypeUtil.cstrlen(this.szLegionName) + 1;
		if(szLegionNameSizeInfo != szLegionNameLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// The master name, and later the declaration, are validated in the same steps against
		// limits of 48 and 128.
		uint szLegionMasterNameSizeInfo = 0;
		iRet = srcBuf.readUInt32(ref szLegionMasterNameSizeInfo);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if((int)szLegionMasterNameSizeInfo > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if((int)szLegionMasterNameSizeInfo > this.szLegionMasterName.GetLength(0))
		{
			if((int) szLegionMasterNameSizeInfo <= LENGTH_szLegionMasterName)
			{
				this.szLegionMasterName = new byte[szLegionMasterNameSizeInfo];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		if (1 > szLegionMasterNameSizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref this.szLegionMasterName, (int)szLegionMasterNameSizeInfo);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (this.szLegionMasterName[(int)szLegionMasterNameSizeInfo-1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int szLegionMasterNameLen = TdrTypeUtil.cstrlen(this.szLegionMasterName) + 1;
		if(szLegionMasterNameSizeInfo != szLegionMasterNameLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		iRet = srcBuf.readInt32(ref this.iMemberNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iCityNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref this.bRecruitState);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		uint szDeclarationSizeInfo = 0;
		iRet = srcBuf.readUInt32(ref szDeclarationSizeInfo);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if((int)szDeclarationSizeInfo > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if((int)szDeclarationSizeInfo > this.szDeclaration.GetLength(0))
		{
			if((int) szDeclarationSizeInfo <= LENGTH_szDeclaration)
			{
				this.szDeclaration = new byte[szDeclarationSizeInfo];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		if (1 > szDeclarationSizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref this.szDeclaration, (int)szDeclarationSizeInfo);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (this.szDeclaration[(int)szDeclarationSizeInfo-1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int szDeclarationLen = TdrTypeUtil.cstrlen(this.szDeclaration) + 1;
		if(szDeclarationSizeInfo != szDeclarationLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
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
		// Turns off the read buffer's endian handling before any field is read, which unpack does
		// not do.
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

		iRet = srcBuf.readUInt64(ref this.ullLegionGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// No length prefix here: exactly 32 bytes are read into szLegionName. An array shorter
		// than 32 bytes is first replaced with a full-size one.
		int szLegionNameCount = 32;
		if(this.szLegionName.GetLength(0) < szLegionNameCount)
		{
			this.szLegionName = new byte[LENGTH_szLegionName];
		}
		iRet = srcBuf.readCString(ref this.szLegionName, szLegionNameCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The master name takes a fixed 48-byte block, and the declaration later takes 128 bytes,
		// after the same numeric fields unpack reads.
		int szLegionMasterNameCount = 48;
		if(this.szLegionMasterName.GetLength(0) < szLegionMasterNameCount)
		{
			this.szLegionMasterName = new byte[LENGTH_szLegionMasterName];
		}
		iRet = srcBuf.readCString(ref this.szLegionMasterName, szLegionMasterNameCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iMemberNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iCityNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref this.bRecruitState);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		int szDeclarationCount = 128;
		if(this.szDeclaration.GetLength(0) < szDeclarationCount)
		{
			this.szDeclaration = new byte[LENGTH_szDeclaration];
		}
		iRet = srcBuf.readCString(ref this.szDeclaration, szDeclarationCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}


	/// <summary>
	/// Renders into a fresh TdrVisualBuf and hands back its text even when a field fails to print,
	/// so buffer may hold partial output.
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
		// Each field is printed under its bracketed name. Numbers use the "{0:d}" format and byte
		// arrays go through printString, and printing stops at the first error.
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullLegionGID]","{0:d}",ullLegionGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szLegionName]",this.szLegionName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szLegionMasterName]",this.szLegionMasterName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iMemberNum]","{0:d}",iMemberNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCityNum]","{0:d}",iCityNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bRecruitState]","{0:d}",bRecruitState);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szDeclaration]",this.szDeclaration);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Checks the size against the array and delegates. Because the buffer overload returns
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call, sizeInfo is never set.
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
	/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or touching sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
