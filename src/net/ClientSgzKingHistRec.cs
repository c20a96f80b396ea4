/*
 * Holds one history record (a time value, two fixed-capacity byte strings and three small
 * counters) and converts it to and from TDR buffers or a text dump. pack writes each string behind
 * a 4-byte length slot, which it fills in once the characters and a trailing zero byte are
 * written. unpack reads that length and checks it against the bytes actually read. load instead
 * reads each string as a fixed 48- or 32-byte block with no length. All methods handle the fields
 * in the same order and return the first error they meet.
 */
namespace net
{
public class ClientSgzKingHistRec : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public ClientSgzKingHistRec()
	{
		// The arrays start at their full capacities, so unpack reallocates one only if a caller
		// has assigned a shorter array.
		szRoleName = new byte[48];
		szLegionName = new byte[32];
	}

	/// <summary>
	/// These capacities include the terminating zero byte, so pack accepts a role name of at most
	/// 47 characters and a legion name of at most 31.
	/// </summary>
	public static readonly uint LENGTH_szRoleName = 48;
	public static readonly uint LENGTH_szLegionName = 32;
	
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		return terr;
	}
	
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);


		TdrError.ErrorType terr = pack(ref destBuf, cutVer);

		if(terr == TdrError.ErrorType.TDR_NO_ERROR)
		{
     		buffer = destBuf.getBeginPtr();
   			usedSize = destBuf.getUsedSize();
		}
		
		return terr;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		if(cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		terr = destBuf.writeInt32(iTime);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		
		// The slot for the string length is reserved first because the length is known only after
		// the string is written. Its position is kept in DataPos1 and filled in later by the
		// writeUInt32 call at that offset.
		int DataPos1 = destBuf.getUsedSize();
		terr = destBuf.reserve(sizeof(uint));
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		int DataPos1Begin = destBuf.getUsedSize();
	
		// A role name whose cstrlen is 48 or more fails with TDR_ERR_STR_LEN_TOO_BIG before any of
		// its characters are written.
		int nStrLen2 = TdrTypeUtil.cstrlen(szRoleName);
		if(nStrLen2 >= (long)LENGTH_szRoleName)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		terr = destBuf.writeCString(szRoleName, nStrLen2);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
	
		terr = destBuf.writeUInt8((byte)('\0'));
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		int DataPos1End = destBuf.getUsedSize();
		
		// The stored length counts the characters plus the zero byte: for a 3-character name,
		// DataPos1End - DataPos1Begin is 4.
		uint iLen = (uint)(DataPos1End - DataPos1Begin);
		terr = destBuf.writeUInt32(iLen, DataPos1);
		if(terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}

		
		// The legion name goes through the same reserve, write, terminate and fill-in steps, using
		// its own slot at DataPos2 and a limit of 32.
		int DataPos2 = destBuf.getUsedSize();
		terr = destBuf.reserve(sizeof(uint));
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		int DataPos2Begin = destBuf.getUsedSize();
	
		int nStrLen3 = TdrTypeUtil.cstrlen(szLegionName);
		if(nStrLen3 >= (long)LENGTH_szLegionName)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		terr = destBuf.writeCString(szLegionName, nStrLen3);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
	
		terr = destBuf.writeUInt8((byte)('\0'));
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		int DataPos2End = destBuf.getUsedSize();
		
		uint iLen1 = (uint)(DataPos2End - DataPos2Begin);
		terr = destBuf.writeUInt32(iLen1, DataPos2);
		if(terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}

		
		// The trailing counters have fixed sizes: 2 bytes for nBattleCnt and 1 byte each for
		// bCityCnt and bSgzKingID.
		terr = destBuf.writeUInt16(nBattleCnt);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		
		terr = destBuf.writeUInt8(bCityCnt);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		
		terr = destBuf.writeUInt8(bSgzKingID);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		
		return terr;
	}
	
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return terr;
	}
	

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		terr = srcBuf.readInt32(ref iTime);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		
		uint RefByteSize1 = 0;
		terr = srcBuf.readUInt32(ref RefByteSize1);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		
		// The length prefix is checked against the bytes left in the reader before any allocation,
		// so a prefix larger than the remaining input fails with TDR_ERR_SHORT_BUF_FOR_READ.
		if(RefByteSize1 > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		// With the default 48-byte array this branch is not taken for any prefix up to 48. A
		// shorter array is replaced by one of exactly the prefix size, and a prefix above 48 is
		// rejected.
		if(szRoleName.GetLength(0) < RefByteSize1)
		{
			//分配不够缓冲区
		    if(RefByteSize1 <= (long)LENGTH_szRoleName)
		    {
			    szRoleName = new byte[RefByteSize1];
		    }
		    else
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
	
		// A zero prefix is rejected here, which also keeps the index RefByteSize1 - 1 used below
		// in range.
		if(sizeof(byte) > RefByteSize1)
		{
		    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		terr = srcBuf.readCString(ref szRoleName, (int)RefByteSize1);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		
		// Two checks tie the prefix to the content: the last byte read must be zero, and cstrlen
		// of the array plus one must equal the prefix. pack produces exactly this, for example a
		// prefix of 4 for a 3-character name.
		if(szRoleName[((int)RefByteSize1) - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
	
		int iStrSize1 = TdrTypeUtil.cstrlen(szRoleName) + sizeof(byte);
		if((int)RefByteSize1 != iStrSize1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		
		// The legion name is read with the same prefix, bounds, allocation and terminator checks,
		// against its 32-byte limit.
		uint RefByteSize2 = 0;
		terr = srcBuf.readUInt32(ref RefByteSize2);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		
		if(RefByteSize2 > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		if(szLegionName.GetLength(0) < RefByteSize2)
		{
			//分配不够缓冲区
		    if(RefByteSize2 <= (long)LENGTH_szLegionName)
		    {
			    szLegionName = new byte[RefByteSize2];
		    }
		    else
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
	
		if(sizeof(byte) > RefByteSize2)
		{
		    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		terr = srcBuf.readCString(ref szLegionName, (int)RefByteSize2);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		
		if(szLegionName[((int)RefByteSize2) - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
	
		int iStrSize2 = TdrTypeUtil.cstrlen(szLegionName) + sizeof(byte);
		if((int)RefByteSize2 != iStrSize2)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		
		terr = srcBuf.readUInt16(ref nBattleCnt);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		
		terr = srcBuf.readUInt8(ref bCityCnt);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		
		terr = srcBuf.readUInt8(ref bSgzKingID);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		
		return terr;
	}
	
	
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType terr = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return terr;
	}
	

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();
		
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		
		terr = srcBuf.readInt32(ref iTime);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}

		
		// load reads the role name as a fixed 48-byte block with no length prefix and no
		// terminator check, regrowing the array to 48 bytes if it is shorter.
		int iStrSize1 = 48;
		if(szRoleName.GetLength(0) < iStrSize1)
		{
			//分配不够缓冲区
			szRoleName = new byte[LENGTH_szRoleName];
		}
		terr = srcBuf.readCString(ref szRoleName, iStrSize1);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
  
		
		// The legion name follows as a fixed 32-byte block, handled the same way.
		int iStrSize2 = 32;
		if(szLegionName.GetLength(0) < iStrSize2)
		{
			//分配不够缓冲区
			szLegionName = new byte[LENGTH_szLegionName];
		}
		terr = srcBuf.readCString(ref szLegionName, iStrSize2);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
  
		
		terr = srcBuf.readUInt16(ref nBattleCnt);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		
		terr = srcBuf.readUInt8(ref bCityCnt);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		
		terr = srcBuf.readUInt8(ref bSgzKingID);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		
		return terr;
	}
	
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType terr = visualize(ref destBuf, indent, separator);
		
		buffer = destBuf.getVisualBuf();
		
		return terr;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		
		terr = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iTime]","{0:d}", iTime);
		if(terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}

		
		terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", szRoleName);
		if(terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}

		
		terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLegionName]", szLegionName);
		if(terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}

		
		terr = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[nBattleCnt]","{0:d}", nBattleCnt);
		if(terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}

		
		// The two single-byte fields print as two-digit hex, so 10 appears as 0x0a, while iTime
		// and nBattleCnt print in decimal.
		terr = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bCityCnt]","0x{0:x2}", bCityCnt);
		if(terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}

		
		terr = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bSgzKingID]","0x{0:x2}", bSgzKingID);
		if(terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}

		

		return terr;
	}
	

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType terr = getSizeInfo(srcBuf, ref sizeInfo);
	
		return terr;
	}
	
	/// <summary>
	/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call and never sets sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

    public int iTime;
	public byte[]/*[LENGTH_szRoleName : 48]*/ szRoleName;
	public byte[]/*[LENGTH_szLegionName : 32]*/ szLegionName;
	public ushort nBattleCnt;
	public byte bCityCnt;
	public byte bSgzKingID;

}
}
