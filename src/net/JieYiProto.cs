/*
 * Defines five message records that turn their public fields into a byte stream and back through
 * the Tdr buffer helpers, and can also print them as labelled text. Each class follows the same
 * path. A byte-array wrapper checks the buffer and wraps it in a TdrWriteBuf or TdrReadBuf. A
 * buffer overload then walks the fields in declaration order, stops at the first code other than
 * TDR_NO_ERROR and returns that code. pack and unpack share one layout, while load reads another
 * after calling disableEndian on the read buffer. Four classes carry a single 32-bit integer;
 * CSNotifyJieYiHelp adds single bytes, three more integers and a name that pack writes with a
 * length prefix and load reads as a fixed 48-byte block.
 */
namespace net{
/// <summary>
/// Carries one 32-bit integer, iReserved, so its pack, unpack and load payload is exactly four
/// bytes.
/// </summary>
public class CSResCheckAddJieYiMember : IPackable,IUnpackable,tsf4g_csharp_interface
{
	/// <summary>
	/// BASEVERSION and CURRVERSION bound the cutVer each overload accepts; both are 1 here, so
	/// every cutVer a caller passes ends up as 1 after normalisation.
	/// </summary>
	public static  readonly  uint BASEVERSION = 1;
	public static  readonly  uint CURRVERSION = 1;
	public int iReserved;
	/// <summary>
	/// Leaves the fields unchanged and always reports success.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		return iRet;
	}
	
	/// <summary>
	/// Rejects a null or empty buffer, or a size larger than the array, before anything is written.
	/// </summary>
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int	usedSize,  uint cutVer )
	{
		if ( buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = pack(ref srcBuf,cutVer);
		
		// Only on success does the wrapper hand back the buffer array held by the TdrWriteBuf and
		// the byte count; on failure usedSize keeps whatever value the caller passed in.
		if (iRet ==  TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = srcBuf.getBeginPtr();
			usedSize = srcBuf.getUsedSize();
		}
		return iRet;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION: 0 becomes 1 and 5
		// becomes 1. With these constants the check below never fails; it could only trip if
		// BASEVERSION were set above the normalised value.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		// Any error code from the buffer is returned as is, so the caller sees the buffer's own
		// reason.
		iRet= destBuf.writeInt32(iReserved);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		

		return  iRet;
	}
	
	
	/// <summary>
	/// Unlike pack, usedSize is set whether or not decoding succeeds, so after a failure it shows
	/// how far the read got.
	/// </summary>
	public TdrError.ErrorType unpack( ref byte[] buffer, int	size, ref int	usedSize,  uint cutVer )
	{
		if ( buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	/// <summary>
	/// Reads iReserved at the same position and width that pack writes it, so a pack followed by
	/// unpack restores the value.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		iRet = srcBuf.readInt32(ref iReserved);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		
		return  iRet;
	}
	
	
	/// <summary>
	/// Same checks as the unpack wrapper; usedSize is again set even when load fails.
	/// </summary>
	public TdrError.ErrorType load( ref byte[] buffer, int	size, ref int usedSize,  uint cutVer )
	{
		if ( buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	/// <summary>
	/// Calls disableEndian on the buffer before any read, which unpack does not do, so the same
	/// bytes can decode differently through load and through unpack.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf,  uint cutVer)
	{
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		iRet = srcBuf.readInt32(ref iReserved);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		return  iRet;
	}
	
	/// <summary>
	/// Builds a fresh TdrVisualBuf and copies out its text even when formatting fails, so buffer
	/// may then hold only part of the listing.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();
		TdrError.ErrorType	iRet =visualize(ref visualBuf,indent,separator);
		buffer = visualBuf.getVisualBuf();
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Prints the value in decimal under the label [iReserved].
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iReserved]","{0:d}",iReserved);
		if ( iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		return  iRet;
	}

	
	/// <summary>
	/// Checks only the array length and size before wrapping the array; the result is still an
	/// error in every case, because the overload below never succeeds and sizeInfo is never
	/// assigned.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo	)
	{
		if (buffer.GetLength(0) == 0 || size >buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
		return iRet;
	}
	
	/// <summary>
	/// Ignores both arguments and reports TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo	)
	{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

	}
}	
/// <summary>
/// Holds a name string plus one-byte and 32-bit fields. pack and unpack put a four-byte length
/// before the name, whereas load expects the name as a fixed 48-byte block.
/// </summary>
public class CSNotifyJieYiHelp : IPackable,IUnpackable,tsf4g_csharp_interface
{
	public static  readonly  uint BASEVERSION = 1;
	public static  readonly  uint CURRVERSION = 1;
	public byte bHelpType;
	/// <summary>
	/// Capacity of szRoleName in bytes, counting the terminating zero, so the longest name pack
	/// accepts is 47 bytes.
	/// </summary>
	public static readonly uint	LENGTH_szRoleName = 48;
	/// <summary>
	/// Raw bytes of a zero-terminated string; the text ends at the first zero byte, which is where
	/// TdrTypeUtil.cstrlen stops counting.
	/// </summary>
	public byte[] szRoleName;
	public byte bCountryID;
	public int iMapStaticID;
	public int iPosX;
	public int iPosZ;

/// <summary>
/// Allocates the full 48-byte name array up front, so each decoding path starts with an array of
/// full capacity.
/// </summary>
public CSNotifyJieYiHelp()
	{
		szRoleName=new byte[48]; 
	}
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		return iRet;
	}
	
	/// <summary>
	/// Same checks and write-back rules as the other pack wrappers; the output length depends on
	/// the name, for example 22 bytes for a three-byte name: 1 + 4 + 4 + 1 + 12.
	/// </summary>
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int	usedSize,  uint cutVer )
	{
		if ( buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = pack(ref srcBuf,cutVer);
		
		if (iRet ==  TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = srcBuf.getBeginPtr();
			usedSize = srcBuf.getUsedSize();
		}
		return iRet;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		// Fields are written in declaration order and unpack reads them in the same order, so
		// moving a write here without the matching read there shifts every later field.
		iRet= destBuf.writeUInt8(bHelpType);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		// Remembers where the four-byte length prefix starts, because its value is known only
		// after the name has been written.
		int iBeforeSzRoleNameCountSize = destBuf.getUsedSize();
		
		// Reserves the prefix slot now so the name bytes land directly after it; the slot is
		// filled in further down by a write at the saved offset.
		iRet = destBuf.reserve(sizeof(uint));
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		int iBeforeSzRoleNameSize = destBuf.getUsedSize();
		
		// The length is the count of bytes before the first zero; a result of 48 or more leaves no
		// room for the terminator within LENGTH_szRoleName, so the name is refused before any of
		// it is written.
		int iBufferLenszRoleName = TdrTypeUtil.cstrlen(szRoleName);
		if (iBufferLenszRoleName >= LENGTH_szRoleName)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		
		// Writes only the text bytes and then a single zero below, so bytes after the first zero
		// in the array are never sent.
		iRet= destBuf.writeCString(szRoleName,iBufferLenszRoleName);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt8((byte) 0);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		// Counts the text plus terminator from the bytes actually written; for the name "Ann" this
		// is 3 + 1 = 4.
		int iAfterSzRoleNameSize = destBuf.getUsedSize() - iBeforeSzRoleNameSize;
		uint iCountSzRoleName = (uint)iAfterSzRoleNameSize;
		
		// Backfills the reserved slot, at its saved offset, with that count.
		iRet = destBuf.writeUInt32(iCountSzRoleName,iBeforeSzRoleNameCountSize);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet= destBuf.writeUInt8(bCountryID);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		
		iRet= destBuf.writeInt32(iMapStaticID);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		
		iRet= destBuf.writeInt32(iPosX);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		
		iRet= destBuf.writeInt32(iPosZ);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		

		return  iRet;
	}
	
	
	/// <summary>
	/// Same wrapper rules as the single-integer classes: the buffer is checked first, and usedSize
	/// is reported even on failure.
	/// </summary>
	public TdrError.ErrorType unpack( ref byte[] buffer, int	size, ref int	usedSize,  uint cutVer )
	{
		if ( buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		// Reads the fields in the order pack wrote them; an error at any step leaves the earlier
		// fields already overwritten.
		iRet = srcBuf.readUInt8(ref bHelpType);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		uint iCountSzRoleName = 0;
		// Reads the length prefix that pack wrote. It includes the terminator, so a valid value is
		// at least 1.
		iRet = srcBuf.readUInt32(ref iCountSzRoleName);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		// Rejects a count larger than the unread bytes before any array is allocated, so a bad
		// prefix cannot cause a large allocation.
		if (iCountSzRoleName > (uint)srcBuf.getLeftSize())
		{
			return  TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		
		// Grows the array to exactly the count when it is too small, with a cap at
		// LENGTH_szRoleName. An array that is already large enough is reused, and its bytes beyond
		// the count keep their old contents.
		if ( iCountSzRoleName > szRoleName.GetLength(0))
		{
			if (iCountSzRoleName <= LENGTH_szRoleName)
			{
				szRoleName = new byte[iCountSzRoleName];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		
		// A count of zero is refused here because there would be no terminator byte to check
		// below.
		if (1 > iCountSzRoleName)
		{
			return  TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		
		iRet = srcBuf.readCString(ref szRoleName, (int)iCountSzRoleName);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		// The last byte read must be the terminator; for a count of 4 the byte at index 3 must be
		// zero.
		if (szRoleName[iCountSzRoleName-1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		
		// Requires the first zero to be that last byte: "Ann\0" gives 3 + 1 = 4 and passes, while
		// "A\0n\0" gives 1 + 1 = 2 and fails with TDR_ERR_STR_LEN_CONFLICT.
		int iBufferLenszRoleName = TdrTypeUtil.cstrlen(szRoleName) + 1;
		if (iCountSzRoleName !=  iBufferLenszRoleName)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		
		// The remaining fields follow the name in the order pack wrote them.
		iRet = srcBuf.readUInt8(ref bCountryID);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt32(ref iMapStaticID);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt32(ref iPosX);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt32(ref iPosZ);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		
		
		return  iRet;
	}
	
	
	public TdrError.ErrorType load( ref byte[] buffer, int	size, ref int usedSize,  uint cutVer )
	{
		if ( buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	/// <summary>
	/// Reads the flat layout with no length prefix, 1 + 48 + 1 + 4 + 4 + 4 = 62 bytes in total,
	/// after the same disableEndian call the single-integer classes make.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf,  uint cutVer)
	{
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		iRet = srcBuf.readUInt8(ref bHelpType);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		
		
		// The name always takes exactly 48 bytes here, whatever the length of its text, and
		// neither the terminator check nor the length check from unpack is applied.
		int iBufferLenszRoleName = 48;
		
		// Replaces a name array shorter than 48 bytes so that the fixed-size read fits. Neither
		// the constructor nor unpack leaves a shorter array, so this happens only when a caller
		// has assigned one to the public field.
		if (szRoleName.GetLength(0) < iBufferLenszRoleName)
		{
			szRoleName = new byte[LENGTH_szRoleName];
		}
		
		iRet = srcBuf.readCString(ref szRoleName, iBufferLenszRoleName);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		
		iRet = srcBuf.readUInt8(ref bCountryID);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		
		iRet = srcBuf.readInt32(ref iMapStaticID);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		
		iRet = srcBuf.readInt32(ref iPosX);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		
		iRet = srcBuf.readInt32(ref iPosZ);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		return  iRet;
	}
	
	/// <summary>
	/// Like the other string overloads, this returns whatever text was produced, even after an
	/// error.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();
		TdrError.ErrorType	iRet =visualize(ref visualBuf,indent,separator);
		buffer = visualBuf.getVisualBuf();
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// One-byte fields print as two hex digits, for example 0x0a for 10, while the 32-bit
		// fields print in decimal.
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bHelpType]","0x{0:x2}",bHelpType);
		if ( iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		// Prints the name from its raw bytes through printString.
		iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szRoleName]", szRoleName);
		if ( iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
			

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bCountryID]","0x{0:x2}",bCountryID);
		if ( iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
			

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iMapStaticID]","{0:d}",iMapStaticID);
		if ( iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
			

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iPosX]","{0:d}",iPosX);
		if ( iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
			

		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iPosZ]","{0:d}",iPosZ);
		if ( iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
			
		return  iRet;
	}
	
	
	/// <summary>
	/// As in the other classes, only the length and size are checked, and the result is an error in
	/// every case.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo	)
	{
		if (buffer.GetLength(0) == 0 || size >buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
		return iRet;
	}
	
	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo	)
	{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

	}
}	
/// <summary>
/// Same shape as CSResCheckAddJieYiMember: a single iReserved integer, four bytes through pack,
/// unpack and load alike.
/// </summary>
public class CSReqGetJieYiActInfo : IPackable,IUnpackable,tsf4g_csharp_interface
{
	public static  readonly  uint BASEVERSION = 1;
	public static  readonly  uint CURRVERSION = 1;
	public int iReserved;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		return iRet;
	}
	
	/// <summary>
	/// The array is returned to the caller only when packing succeeds.
	/// </summary>
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int	usedSize,  uint cutVer )
	{
		if ( buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = pack(ref srcBuf,cutVer);
		
		if (iRet ==  TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = srcBuf.getBeginPtr();
			usedSize = srcBuf.getUsedSize();
		}
		return iRet;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// Normalises cutVer exactly as the other classes do, so any value passed in ends up as 1.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		iRet= destBuf.writeInt32(iReserved);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		

		return  iRet;
	}
	
	
	public TdrError.ErrorType unpack( ref byte[] buffer, int	size, ref int	usedSize,  uint cutVer )
	{
		if ( buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	/// <summary>
	/// Decodes the same four bytes pack produces; when the read fails, iReserved keeps its previous
	/// value only if the buffer leaves it untouched.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		iRet = srcBuf.readInt32(ref iReserved);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		
		return  iRet;
	}
	
	
	public TdrError.ErrorType load( ref byte[] buffer, int	size, ref int usedSize,  uint cutVer )
	{
		if ( buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	/// <summary>
	/// Performs the same read as unpack, except that disableEndian is called first.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf,  uint cutVer)
	{
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		iRet = srcBuf.readInt32(ref iReserved);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		return  iRet;
	}
	
	public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();
		TdrError.ErrorType	iRet =visualize(ref visualBuf,indent,separator);
		buffer = visualBuf.getVisualBuf();
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Prints iReserved in decimal, with the same label as the first class.
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iReserved]","{0:d}",iReserved);
		if ( iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		return  iRet;
	}

	
	/// <summary>
	/// This wrapper ends in an error for every input, as the overload it calls never reports a
	/// size.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo	)
	{
		if (buffer.GetLength(0) == 0 || size >buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
		return iRet;
	}
	
	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo	)
	{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

	}
}	
/// <summary>
/// Wraps one task identifier, iTaskID, stored as a single 32-bit integer on every path.
/// </summary>
public class CSJieYiTaskData : IPackable,IUnpackable,tsf4g_csharp_interface
{
	public static  readonly  uint BASEVERSION = 1;
	public static  readonly  uint CURRVERSION = 1;
	public int iTaskID;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		return iRet;
	}
	
	/// <summary>
	/// Follows the common wrapper rules; on success usedSize is 4.
	/// </summary>
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int	usedSize,  uint cutVer )
	{
		if ( buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = pack(ref srcBuf,cutVer);
		
		if (iRet ==  TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = srcBuf.getBeginPtr();
			usedSize = srcBuf.getUsedSize();
		}
		return iRet;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		// iTaskID is the only field, so the four bytes written here are the whole payload.
		iRet= destBuf.writeInt32(iTaskID);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		

		return  iRet;
	}
	
	
	public TdrError.ErrorType unpack( ref byte[] buffer, int	size, ref int	usedSize,  uint cutVer )
	{
		if ( buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	/// <summary>
	/// Reads back the four bytes pack wrote, after the usual cutVer normalisation.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		iRet = srcBuf.readInt32(ref iTaskID);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		
		return  iRet;
	}
	
	
	public TdrError.ErrorType load( ref byte[] buffer, int	size, ref int usedSize,  uint cutVer )
	{
		if ( buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	/// <summary>
	/// Decodes with disableEndian applied, which the unpack path above does not do.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf,  uint cutVer)
	{
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		iRet = srcBuf.readInt32(ref iTaskID);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		return  iRet;
	}
	
	public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();
		TdrError.ErrorType	iRet =visualize(ref visualBuf,indent,separator);
		buffer = visualBuf.getVisualBuf();
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Prints the identifier in decimal under [iTaskID].
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iTaskID]","{0:d}",iTaskID);
		if ( iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		return  iRet;
	}

	
	/// <summary>
	/// Returns an error whatever the contents of the buffer.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo	)
	{
		if (buffer.GetLength(0) == 0 || size >buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
		return iRet;
	}
	
	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo	)
	{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

	}
}	
/// <summary>
/// Uses the same four-byte layout as CSJieYiTaskData, so nothing in the bytes tells the two types
/// apart.
/// </summary>
public class CSJieYiCuoZaoTaskData : IPackable,IUnpackable,tsf4g_csharp_interface
{
	public static  readonly  uint BASEVERSION = 1;
	public static  readonly  uint CURRVERSION = 1;
	public int iTaskID;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		return iRet;
	}
	
	/// <summary>
	/// Same wrapper contract as the other pack methods: the output is written back only when
	/// packing succeeds.
	/// </summary>
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int	usedSize,  uint cutVer )
	{
		if ( buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = pack(ref srcBuf,cutVer);
		
		if (iRet ==  TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = srcBuf.getBeginPtr();
			usedSize = srcBuf.getUsedSize();
		}
		return iRet;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		// Writes iTaskID as the whole payload.
		iRet= destBuf.writeInt32(iTaskID);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		

		return  iRet;
	}
	
	
	public TdrError.ErrorType unpack( ref byte[] buffer, int	size, ref int	usedSize,  uint cutVer )
	{
		if ( buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	/// <summary>
	/// Mirrors pack, reading one 32-bit integer into iTaskID.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		iRet = srcBuf.readInt32(ref iTaskID);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		
		return  iRet;
	}
	
	
	public TdrError.ErrorType load( ref byte[] buffer, int	size, ref int usedSize,  uint cutVer )
	{
		if ( buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	/// <summary>
	/// Applies disableEndian before the read, as every load method in this namespace does.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf,  uint cutVer)
	{
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		iRet = srcBuf.readInt32(ref iTaskID);
		if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		return  iRet;
	}
	
	public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();
		TdrError.ErrorType	iRet =visualize(ref visualBuf,indent,separator);
		buffer = visualBuf.getVisualBuf();
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Prints iTaskID in decimal.
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iTaskID]","{0:d}",iTaskID);
		if ( iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		return  iRet;
	}

	
	public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo	)
	{
		if (buffer.GetLength(0) == 0 || size >buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
		return iRet;
	}
	
	/// <summary>
	/// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO, so no size can be taken from a buffer of this
	/// type.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo	)
	{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

	}
}
//end of namespace

}
