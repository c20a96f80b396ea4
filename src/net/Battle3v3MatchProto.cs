/*
 * Defines three wire records for a 3v3 battle exchange. Each one can write itself to a byte buffer
 * through the Tdr write buffer, read itself back through the Tdr read buffer, and render itself as
 * indented text. CS3v3MatchInfo holds two CS3v3MatchTeamInfo records. Its pack, unpack and load
 * methods pass the same buffer object to the host record and then the guest record, so the records
 * sit back to back in declaration order. Each byte-array entry point validates the array, wraps
 * it, delegates to the buffer-object overload and reports the bytes consumed. The name layout read
 * by unpack matches what pack writes, while load reads a fixed-width name field instead, so a
 * buffer must be read with the method matching how it was written.
 */
namespace net
{
/// <summary>
/// Request carrying a single 64-bit team id; its packed form is exactly 8 bytes.
/// </summary>
public class CSReq3v3BattleStatus : IPackable,IUnpackable,tsf4g_csharp_interface
{
	public CSReq3v3BattleStatus()
	{
	}

	/// <summary>
	/// Both version constants are 1, so after the clamping in each method every cutVer becomes 1
	/// and all fields are always written and read.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public ulong ullBattle3v3TeamGID;

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	/// <summary>
	/// Rejects a null or empty array or a size larger than the array, then packs through a
	/// TdrWriteBuf. buffer and usedSize are only updated on success, so after an error usedSize
	/// keeps whatever value the caller passed in.
	/// </summary>
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		//
		// start to pack currversion element
		//
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}


		// With both constants at 1 the clamp above always leaves cutVer at 1, so this guard only
		// returns when the two constants differ.
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = destBuf.writeUInt64(ullBattle3v3TeamGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		return ( iRet );
	}

	/// <summary>
	/// Unlike pack, usedSize is written even when unpacking fails, so it shows how far reading got
	/// before the error.
	/// </summary>
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		//
		// start to unpack currversion element
		//
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}


		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The id is the only field, so a successful unpack consumes exactly 8 bytes.
		iRet = srcBuf.readUInt64(ref ullBattle3v3TeamGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		return ( iRet );
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	/// <summary>
	/// Reads the same field sequence as unpack, but first calls disableEndian on the read buffer it
	/// was handed; nested records that share the buffer are read after this call.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		//
		// close endian
		//
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		//
		// start to load host version element
		//

		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}


		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readUInt64(ref ullBattle3v3TeamGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		return ( iRet );
}

	/// <summary>
	/// Builds the text in a fresh TdrVisualBuf and copies its string out even when formatting fails
	/// partway, so buffer may hold a partial dump.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf vBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref vBuf, indent, separator);
		buffer = vBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBattle3v3TeamGID]", "{0:d}", ullBattle3v3TeamGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	/* get size info, by BINARY buffer*/ 
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet  = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	/// <summary>
	/// No size field is defined for this record, so this always reports
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
/// <summary>
/// One team's identity: a 64-bit id, a one-byte country id, a zero-terminated name and a 16-bit
/// world id.
/// </summary>
public class CS3v3MatchTeamInfo : IPackable,IUnpackable,tsf4g_csharp_interface
{
	public CS3v3MatchTeamInfo()
{
		// The name array starts at the full 48 bytes, all zero, so a fresh record packs as an
		// empty name.
		szBattleTeamName = new byte[LENGTH_szBattleTeamName];
	}

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public ulong ullBattleTeamGID;
	public byte bCountryID;
	/// <summary>
	/// Capacity including the terminator; packing rejects a name of 48 or more non-zero bytes, so
	/// at most 47 name bytes fit.
	/// </summary>
	public static readonly uint LENGTH_szBattleTeamName = 48;
	public byte[] szBattleTeamName;
	public ushort iWorldID;

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		//
		// start to pack currversion element
		//
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}


		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = destBuf.writeUInt64(ullBattleTeamGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		iRet = destBuf.writeUInt8(bCountryID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		// Records where the 4-byte length counter goes and reserves its space now; the value is
		// known only after the name is written, and is then stored at this offset.
		int counterOffset = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return ( iRet );
		}
		int usedSize0 = destBuf.getUsedSize();

		int szSize = 0;
		// cstrlen counts bytes up to the first zero, so anything in the array after the first zero
		// byte is never sent.
		szSize = TdrTypeUtil.cstrlen(szBattleTeamName);
		if (szSize >= LENGTH_szBattleTeamName)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		// Writes only the szSize name bytes; the terminator is written separately.
		iRet = destBuf.writeCString(szBattleTeamName, szSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		// The terminator is written explicitly because the length passed to writeCString excludes
		// it.
		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}
		/* pack count for array variable */
		uint counter0 = (uint)(destBuf.getUsedSize() - usedSize0);
		iRet = destBuf.writeUInt32(counter0, counterOffset);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return ( iRet );
		}

		iRet = destBuf.writeUInt16(iWorldID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		return ( iRet );
	}

	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		//
		// start to unpack currversion element
		//
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}


		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readUInt64(ref ullBattleTeamGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		iRet = srcBuf.readUInt8(ref bCountryID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		uint counter0 = 0;
		int szSize = 0;
		// Reads the length prefix written by pack; it counts the name bytes including the
		// terminator.
		iRet = srcBuf.readUInt32(ref counter0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return ( iRet );
		}

		// Refuses a counter that claims more bytes than remain, before any array is allocated.
		if ((int)counter0 > srcBuf.getLeftSize())
		{
			return ( TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ );
		}


		// The existing array is reused when it is large enough. It is replaced only when the
		// counter exceeds its length, and never with more than 48 bytes.
		if ((int)counter0 > szBattleTeamName.GetLength(0))
		{
			if ((int)counter0> LENGTH_szBattleTeamName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			szBattleTeamName = new byte[(int)counter0];
		}

		// A zero counter cannot hold even the terminator, so it is refused before counter0 - 1 is
		// used as an index below.
		if (1 > counter0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szBattleTeamName, (int)counter0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return ( iRet );
		}

		// The last counted byte must be the terminator.
		if (0 != szBattleTeamName[counter0 - 1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// The counter must equal the string length plus one, which rules out an earlier zero among
		// the counted bytes. For example, counter 3 with bytes 'A', 0, 0 gives cstrlen 1, and 1 +
		// 1 = 2 does not match 3.
		szSize = 1 + TdrTypeUtil.cstrlen(szBattleTeamName);
		if (counter0 != (uint)szSize)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		iRet = srcBuf.readUInt16(ref iWorldID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		return ( iRet );
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	/// <summary>
	/// The layout differs from unpack: there is no 4-byte counter, and the name is read as a fixed
	/// 48-byte field. This asks for 8 + 1 + 48 + 2 = 59 bytes whatever the name's length.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		//
		// close endian
		//
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		//
		// start to load host version element
		//

		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}


		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readUInt64(ref ullBattleTeamGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		iRet = srcBuf.readUInt8(ref bCountryID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		int szheadIdx_szBattleTeamName = (int)LENGTH_szBattleTeamName;
		// Makes sure the array has room for the full 48-byte field before reading into it.
		if (szBattleTeamName.GetLength(0) < szheadIdx_szBattleTeamName)
		{
			szBattleTeamName = new byte[LENGTH_szBattleTeamName];
		}
		iRet = srcBuf.readCString(ref szBattleTeamName, szheadIdx_szBattleTeamName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		iRet = srcBuf.readUInt16(ref iWorldID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		return ( iRet );
}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf vBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref vBuf, indent, separator);
		buffer = vBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBattleTeamGID]", "{0:d}", ullBattleTeamGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The country id is shown as two hex digits, so 7 prints as 0x07.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", bCountryID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Printed with printString from the raw name bytes.
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBattleTeamName]", szBattleTeamName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWorldID]", "{0:d}", iWorldID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	/* get size info, by BINARY buffer*/ 
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet  = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
/// <summary>
/// A match between a host and a guest team, plus a 32-bit signed result and a 64-bit id. Packed, it
/// is the host record, the guest record, 4 bytes and 8 bytes, in that order.
/// </summary>
public class CS3v3MatchInfo : IPackable,IUnpackable,tsf4g_csharp_interface
{
	public CS3v3MatchInfo()
{
		// Both team records are created here, and pack, unpack, load and visualize call into them
		// without null checks, so these fields must stay non-null.
		stHost = new CS3v3MatchTeamInfo();
		stGuest = new CS3v3MatchTeamInfo();
	}

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public CS3v3MatchTeamInfo stHost;
	public CS3v3MatchTeamInfo stGuest;
	public int iMatchResult;
	public ulong ullBidGID;

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		//
		// start to pack currversion element
		//
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}


		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The nested records receive the already-clamped cutVer and write into the same destBuf,
		// so their bytes follow one another directly. A failure in the host record stops packing
		// before the guest is written.
		iRet = stHost.pack(ref destBuf,cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		iRet = stGuest.pack(ref destBuf,cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		// After both team records come the 4-byte signed result and the 8-byte id.
		iRet = destBuf.writeInt32(iMatchResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		iRet = destBuf.writeUInt64(ullBidGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		return ( iRet );
	}

	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		//
		// start to unpack currversion element
		//
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}


		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The read order must mirror pack exactly, because each team record has a variable length
		// and the end of one marks where the next begins.
		iRet = stHost.unpack(ref srcBuf,cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		iRet = stGuest.unpack(ref srcBuf,cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		iRet = srcBuf.readInt32(ref iMatchResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		iRet = srcBuf.readUInt64(ref ullBidGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		return ( iRet );
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		//
		// close endian
		//
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		//
		// start to load host version element
		//

		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}


		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Calls load on the nested records too, so this path expects fixed-width team names
		// throughout, with each team record asking for 59 bytes.
		iRet = stHost.load(ref srcBuf,cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		iRet = stGuest.load(ref srcBuf,cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		iRet = srcBuf.readInt32(ref iMatchResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		iRet = srcBuf.readUInt64(ref ullBidGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return (iRet);
		}

		return ( iRet );
}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf vBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref vBuf, indent, separator);
		buffer = vBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Each team gets a header line at the current indent before its own fields.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHost]", true);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// A negative indent is passed unchanged to the nested records; otherwise their fields go
		// one level deeper, so indent 0 puts the host's fields at indent 1.
		if (0 > indent)
		{
			iRet = stHost.visualize(ref destBuf, indent, separator);
		}
		else
		{
			iRet = stHost.visualize(ref  destBuf, indent+1, separator);
		}

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGuest]", true);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (0 > indent)
		{
			iRet = stGuest.visualize(ref destBuf, indent, separator);
		}
		else
		{
			iRet = stGuest.visualize(ref  destBuf, indent+1, separator);
		}

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMatchResult]", "{0:d}", iMatchResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBidGID]", "{0:d}", ullBidGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	/* get size info, by BINARY buffer*/ 
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet  = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	/// <summary>
	/// As with the other records, no size field is defined, so this method cannot give callers a
	/// packed length.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
}// end of namespace
