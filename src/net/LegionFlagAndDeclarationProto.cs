/*
 * Serializes four message types to and from byte buffers. Two carry a flag name plus a colour
 * byte, and two carry a declaration string. Each class has two encodings. pack/unpack put a 4-byte
 * length before a null-terminated string, and that length is filled in after the string is
 * written. load reads a fixed-width layout after calling disableEndian. The byte[] overloads check
 * the buffer, wrap it in a TdrWriteBuf or TdrReadBuf and hand off to the buffer overloads, which
 * handle fields in declaration order. visualize prints fields as labelled text, and getSizeInfo
 * only reports that no size info is set.
 */
namespace net{
// CSREQ
public class CSReqSetLegionFlagName:IPackable,IUnpackable,tsf4g_csharp_interface{
public CSReqSetLegionFlagName ()
{
// Starting at the full 8 bytes gives pack's cstrlen scan and load's 8-byte read an array of the
// full width.
szFlagName = new byte[LENGTH_szFlagName];
}
/// <summary>
/// Public and replaceable: unpack swaps in a larger array (never over 8 bytes) when the received
/// length exceeds the current one, and load replaces any array shorter than 8 bytes.
/// </summary>
public byte[] szFlagName;
public byte bFlagColor;
public static readonly uint BASEVERSION = 1;
public static readonly uint CURRVERSION = 1;
/// <summary>
/// Caps the name: pack refuses 8 or more content bytes, so a terminator always fits within 8 bytes.
/// </summary>
public static readonly uint LENGTH_szFlagName = 8;
public TdrError.ErrorType construct()
{
TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
return terr;
}
public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
// A size larger than the array is rejected before a TdrWriteBuf is built over it.
if (null == buffer || 0 == buffer.GetLength(0) || size > (buffer.GetLength(0)))
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
TdrError.ErrorType iRet = this.pack(ref srcBuf,cutVer);
if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
{
// buffer and usedSize change only on success; after a failed pack the caller's values stay as they
// were.
buffer = srcBuf.getBeginPtr();
usedSize = srcBuf.getUsedSize();
}
return iRet;
}
public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
{
TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
// A cutVer of 0 or above CURRVERSION means "current". With BASEVERSION and CURRVERSION both 1,
// every input becomes 1 and passes the check below.
if( 0 == cutVer || CURRVERSION < cutVer)
{
cutVer = CURRVERSION; 
}
if(BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
// The offset of the length slot is kept so its value can be written there once the string length
// is known.
int saveUsedSize = destBuf.getUsedSize();
// Reserves 4 bytes for the length prefix; the string starts right after them at iBegin.
terr = destBuf.reserve(sizeof(uint));
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
int iBegin = destBuf.getUsedSize();
// Counts bytes up to the first zero; for a name of "abc", iLen is 3.
int iLen = TdrTypeUtil.cstrlen(szFlagName);
if(iLen >= LENGTH_szFlagName)
{
return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
}
// Writes only the iLen content bytes; the terminator is written separately so the prefix counts
// it.
terr = destBuf.writeCString(szFlagName, iLen);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
terr = destBuf.writeUInt8((byte)0);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
int iCurrentUsedSize = destBuf.getUsedSize();
// Prefix = content bytes + terminator. For "abc" that is 3 + 1 = 4, so the whole message is 4
// (prefix) + 4 + 1 (colour) = 9 bytes.
uint iSizeInfo = (uint)(iCurrentUsedSize - iBegin);
// Writes into the reserved slot at saveUsedSize without moving the write position, so the colour
// follows the string directly.
terr = destBuf.writeUInt32( iSizeInfo, saveUsedSize);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
// The colour lies outside the length-prefixed region and is not counted in iSizeInfo.
terr = destBuf.writeUInt8(bFlagColor);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
return terr;
}
public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
if (null == buffer || 0 == buffer.GetLength(0) || size > (buffer.GetLength(0)))
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
// usedSize is set even when unpack fails, showing how far reading got.
usedSize = srcBuf.getUsedSize();
return iRet;
}
public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
{
TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
if( 0 == cutVer || CURRVERSION < cutVer)
{
cutVer = CURRVERSION; 
}
if(BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
uint iSizeInfo = 0;
// Reads the length prefix written by pack; it includes the terminator.
terr = srcBuf.readUInt32( ref iSizeInfo);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
// Checks that the whole string is present before anything is copied.
if(iSizeInfo > srcBuf.getLeftSize())
{
return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
}
// The array grows only when the received length exceeds it, up to 8 bytes; longer prefixes are
// rejected. A smaller length reuses the current array, so bytes past the new terminator can keep
// earlier content.
if( iSizeInfo > szFlagName.GetLength(0 ) )
{
if( iSizeInfo <= LENGTH_szFlagName )
{
szFlagName = new byte[iSizeInfo];
}
else
{
return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
}
}
// Zero is rejected because even an empty name carries its terminator, so the smallest valid prefix
// is 1.
if(iSizeInfo < 1)
{
return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
}
terr = srcBuf.readCString(ref szFlagName,(int)iSizeInfo);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
// The last byte counted by the prefix must be the terminator.
if(0 != szFlagName[iSizeInfo - 1])
{
return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
}
// The first zero must also be that last byte. Prefix 4 with bytes "ab\0\0" gives 2 + 1 = 3, which
// is not 4, so it is a conflict.
int iActualSize = TdrTypeUtil.cstrlen(szFlagName) + 1;
if(iSizeInfo != iActualSize)
{
return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
}
// The colour is read only after the string passes both consistency checks.
terr = srcBuf.readUInt8( ref bFlagColor);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
return terr;
}
public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
// Same buffer checks as unpack, but load reads the fixed-width layout that has no length prefix.
TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
TdrError.ErrorType terr = this.load(ref srcBuf, cutVer);
usedSize = srcBuf.getUsedSize();
return terr;
}
public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
{
// Turns off endian conversion on the read buffer before any field is read.
srcBuf.disableEndian();
TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
if( 0 == cutVer || CURRVERSION < cutVer)
{
cutVer = CURRVERSION; 
}
if(BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
// Always reads 8 name bytes whatever their content, so this layout is 8 name bytes plus the
// colour, 9 bytes in all.
int iOctects = 8;
if( szFlagName.GetLength(0 ) < iOctects)
{
// A fresh array at the full length lets the 8-byte read fit, e.g. when a caller put a shorter
// array in the public field.
szFlagName = new byte[LENGTH_szFlagName];
}
// Unlike unpack, no terminator or length check is done on the bytes read.
terr = srcBuf.readCString( ref szFlagName, iOctects);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
terr = srcBuf.readUInt8( ref bFlagColor);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
return terr;
}
public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
{
// A new TdrVisualBuf is used per call, and its text is returned even when printing fails partway.
TdrVisualBuf visualBuf = new TdrVisualBuf();
TdrError.ErrorType iRet = this.visualize(ref visualBuf,indent,separator);
 buffer = visualBuf.getVisualBuf();
return iRet;
}
public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
{
TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
// Each field is printed with its bracketed name as label; the colour uses "{0:d}", so it appears
// as a decimal number.
terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFlagName]", szFlagName);
if(TdrError.ErrorType.TDR_NO_ERROR != terr) 
{
return terr;
}
terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFlagColor]","{0:d}", bFlagColor);
if(TdrError.ErrorType.TDR_NO_ERROR != terr) 
{
return terr;
}
return terr;
}
public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
{
// Only the buffer is checked; sizeInfo is never assigned on any path.
if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
return iRet;
}
public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
{
// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading, so callers cannot get a size through this
// method.
return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
};
// CSREQ

// CSRSP
public class CSRspSetLegionFlagName:IPackable,IUnpackable,tsf4g_csharp_interface{
public CSRspSetLegionFlagName ()
{
// Full 8-byte array so pack's scan and load's fixed read have the whole width.
szFlagName = new byte[LENGTH_szFlagName];
}
public byte[] szFlagName;
public byte bFlagColor;
public static readonly uint BASEVERSION = 1;
public static readonly uint CURRVERSION = 1;
/// <summary>
/// Pack allows at most seven content bytes plus the terminator.
/// </summary>
public static readonly uint LENGTH_szFlagName = 8;
public TdrError.ErrorType construct()
{
TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
return terr;
}
public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
if (null == buffer || 0 == buffer.GetLength(0) || size > (buffer.GetLength(0)))
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
TdrError.ErrorType iRet = this.pack(ref srcBuf,cutVer);
if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
{
// On failure the caller's buffer and usedSize are left as they were.
buffer = srcBuf.getBeginPtr();
usedSize = srcBuf.getUsedSize();
}
return iRet;
}
public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
{
TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
// Every cutVer becomes 1 here, because both version constants are 1.
if( 0 == cutVer || CURRVERSION < cutVer)
{
cutVer = CURRVERSION; 
}
if(BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
// The reserved 4-byte slot is filled in once the name and terminator are written.
int saveUsedSize = destBuf.getUsedSize();
terr = destBuf.reserve(sizeof(uint));
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
int iBegin = destBuf.getUsedSize();
int iLen = TdrTypeUtil.cstrlen(szFlagName);
if(iLen >= LENGTH_szFlagName)
{
return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
}
terr = destBuf.writeCString(szFlagName, iLen);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
terr = destBuf.writeUInt8((byte)0);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
int iCurrentUsedSize = destBuf.getUsedSize();
// Prefix = name bytes + 1; an empty name gives 1, the smallest value unpack accepts.
uint iSizeInfo = (uint)(iCurrentUsedSize - iBegin);
terr = destBuf.writeUInt32( iSizeInfo, saveUsedSize);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
// The colour follows the string and is not covered by the prefix.
terr = destBuf.writeUInt8(bFlagColor);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
return terr;
}
public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
if (null == buffer || 0 == buffer.GetLength(0) || size > (buffer.GetLength(0)))
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
usedSize = srcBuf.getUsedSize();
return iRet;
}
public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
{
TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
if( 0 == cutVer || CURRVERSION < cutVer)
{
cutVer = CURRVERSION; 
}
if(BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
uint iSizeInfo = 0;
terr = srcBuf.readUInt32( ref iSizeInfo);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
// Rejects a prefix that claims more bytes than remain.
if(iSizeInfo > srcBuf.getLeftSize())
{
return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
}
// Grows the array up to 8 bytes; a longer claimed name fails with TDR_ERR_STR_LEN_TOO_BIG.
if( iSizeInfo > szFlagName.GetLength(0 ) )
{
if( iSizeInfo <= LENGTH_szFlagName )
{
szFlagName = new byte[iSizeInfo];
}
else
{
return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
}
}
if(iSizeInfo < 1)
{
return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
}
terr = srcBuf.readCString(ref szFlagName,(int)iSizeInfo);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
// Prefix and content must agree: the last counted byte is zero, and it is the first zero.
if(0 != szFlagName[iSizeInfo - 1])
{
return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
}
int iActualSize = TdrTypeUtil.cstrlen(szFlagName) + 1;
if(iSizeInfo != iActualSize)
{
return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
}
terr = srcBuf.readUInt8( ref bFlagColor);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
return terr;
}
public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
TdrError.ErrorType terr = this.load(ref srcBuf, cutVer);
usedSize = srcBuf.getUsedSize();
return terr;
}
public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
{
// Endian conversion is off before the fixed 8-byte name and colour are read.
srcBuf.disableEndian();
TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
if( 0 == cutVer || CURRVERSION < cutVer)
{
cutVer = CURRVERSION; 
}
if(BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
// Fixed width: 8 bytes are read even for a shorter name.
int iOctects = 8;
if( szFlagName.GetLength(0 ) < iOctects)
{
szFlagName = new byte[LENGTH_szFlagName];
}
terr = srcBuf.readCString( ref szFlagName, iOctects);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
terr = srcBuf.readUInt8( ref bFlagColor);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
return terr;
}
public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
{
TdrVisualBuf visualBuf = new TdrVisualBuf();
TdrError.ErrorType iRet = this.visualize(ref visualBuf,indent,separator);
 buffer = visualBuf.getVisualBuf();
return iRet;
}
public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
{
TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
// Prints the name as a string and the colour as a decimal.
terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFlagName]", szFlagName);
if(TdrError.ErrorType.TDR_NO_ERROR != terr) 
{
return terr;
}
terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFlagColor]","{0:d}", bFlagColor);
if(TdrError.ErrorType.TDR_NO_ERROR != terr) 
{
return terr;
}
return terr;
}
public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
{
if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
return iRet;
}
public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
{
// Always reports that no size info is set; sizeInfo stays unchanged.
return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
};
// CSRSP

// CSREQ
public class CSReqSetLegionDeclaration:IPackable,IUnpackable,tsf4g_csharp_interface{
public CSReqSetLegionDeclaration ()
{
// The full 128-byte array lets pack's scan and load's fixed-width read cover the whole field.
szDeclaration = new byte[LENGTH_szDeclaration];
}
public byte[] szDeclaration;
public static readonly uint BASEVERSION = 1;
public static readonly uint CURRVERSION = 1;
/// <summary>
/// Pack refuses 128 or more content bytes, so the largest prefix is 128 and the largest packed
/// message is 132 bytes.
/// </summary>
public static readonly uint LENGTH_szDeclaration = 128;
public TdrError.ErrorType construct()
{
TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
return terr;
}
public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
if (null == buffer || 0 == buffer.GetLength(0) || size > (buffer.GetLength(0)))
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
TdrError.ErrorType iRet = this.pack(ref srcBuf,cutVer);
if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
{
buffer = srcBuf.getBeginPtr();
usedSize = srcBuf.getUsedSize();
}
return iRet;
}
public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
{
TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
if( 0 == cutVer || CURRVERSION < cutVer)
{
cutVer = CURRVERSION; 
}
if(BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
int saveUsedSize = destBuf.getUsedSize();
terr = destBuf.reserve(sizeof(uint));
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
int iBegin = destBuf.getUsedSize();
// For "hello", iLen is 5; after the terminator the prefix is 6 and the message is 10 bytes.
int iLen = TdrTypeUtil.cstrlen(szDeclaration);
if(iLen >= LENGTH_szDeclaration)
{
return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
}
terr = destBuf.writeCString(szDeclaration, iLen);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
terr = destBuf.writeUInt8((byte)0);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
int iCurrentUsedSize = destBuf.getUsedSize();
uint iSizeInfo = (uint)(iCurrentUsedSize - iBegin);
// The last write fills the reserved prefix slot; with no field after the string, the message ends
// at the terminator.
terr = destBuf.writeUInt32( iSizeInfo, saveUsedSize);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
return terr;
}
public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
if (null == buffer || 0 == buffer.GetLength(0) || size > (buffer.GetLength(0)))
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
// usedSize is reported even after a failed unpack.
usedSize = srcBuf.getUsedSize();
return iRet;
}
public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
{
TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
if( 0 == cutVer || CURRVERSION < cutVer)
{
cutVer = CURRVERSION; 
}
if(BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
uint iSizeInfo = 0;
terr = srcBuf.readUInt32( ref iSizeInfo);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
// The claimed length must fit in the bytes still unread.
if(iSizeInfo > srcBuf.getLeftSize())
{
return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
}
// Grows the array up to 128 bytes when needed; a larger prefix is rejected before any copy.
if( iSizeInfo > szDeclaration.GetLength(0 ) )
{
if( iSizeInfo <= LENGTH_szDeclaration )
{
szDeclaration = new byte[iSizeInfo];
}
else
{
return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
}
}
// A prefix of 0 cannot hold even the terminator.
if(iSizeInfo < 1)
{
return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
}
terr = srcBuf.readCString(ref szDeclaration,(int)iSizeInfo);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
// The prefix must end on a zero byte, and no earlier zero may appear, or the length and content
// disagree.
if(0 != szDeclaration[iSizeInfo - 1])
{
return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
}
int iActualSize = TdrTypeUtil.cstrlen(szDeclaration) + 1;
if(iSizeInfo != iActualSize)
{
return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
}
return terr;
}
public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
TdrError.ErrorType terr = this.load(ref srcBuf, cutVer);
usedSize = srcBuf.getUsedSize();
return terr;
}
public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
{
// Endian conversion is disabled before the raw 128-byte field is read.
srcBuf.disableEndian();
TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
if( 0 == cutVer || CURRVERSION < cutVer)
{
cutVer = CURRVERSION; 
}
if(BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
// The fixed-width layout always uses 128 bytes with no prefix, and no terminator check follows.
int iOctects = 128;
if( szDeclaration.GetLength(0 ) < iOctects)
{
szDeclaration = new byte[LENGTH_szDeclaration];
}
terr = srcBuf.readCString( ref szDeclaration, iOctects);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
return terr;
}
public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
{
TdrVisualBuf visualBuf = new TdrVisualBuf();
TdrError.ErrorType iRet = this.visualize(ref visualBuf,indent,separator);
 buffer = visualBuf.getVisualBuf();
return iRet;
}
public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
{
TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
// Only one field is printed, labelled "[szDeclaration]".
terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDeclaration]", szDeclaration);
if(TdrError.ErrorType.TDR_NO_ERROR != terr) 
{
return terr;
}
return terr;
}
public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
{
if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
return iRet;
}
public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
{
// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
};
// CSREQ

// CSRSP
public class CSRspSetLegionDeclaration:IPackable,IUnpackable,tsf4g_csharp_interface{
public CSRspSetLegionDeclaration ()
{
// Starts at the 128-byte maximum used by pack's limit and load's fixed read.
szDeclaration = new byte[LENGTH_szDeclaration];
}
public byte[] szDeclaration;
public static readonly uint BASEVERSION = 1;
public static readonly uint CURRVERSION = 1;
public static readonly uint LENGTH_szDeclaration = 128;
public TdrError.ErrorType construct()
{
TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
return terr;
}
public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
if (null == buffer || 0 == buffer.GetLength(0) || size > (buffer.GetLength(0)))
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
TdrError.ErrorType iRet = this.pack(ref srcBuf,cutVer);
if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
{
buffer = srcBuf.getBeginPtr();
usedSize = srcBuf.getUsedSize();
}
return iRet;
}
public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
{
TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
if( 0 == cutVer || CURRVERSION < cutVer)
{
cutVer = CURRVERSION; 
}
if(BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
// The 4 bytes reserved here hold the string length, which is known only after the write.
int saveUsedSize = destBuf.getUsedSize();
terr = destBuf.reserve(sizeof(uint));
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
int iBegin = destBuf.getUsedSize();
int iLen = TdrTypeUtil.cstrlen(szDeclaration);
if(iLen >= LENGTH_szDeclaration)
{
return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
}
terr = destBuf.writeCString(szDeclaration, iLen);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
terr = destBuf.writeUInt8((byte)0);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
int iCurrentUsedSize = destBuf.getUsedSize();
// E.g. an empty declaration gives 0 + 1 = 1, and a 127-byte one gives 128.
uint iSizeInfo = (uint)(iCurrentUsedSize - iBegin);
terr = destBuf.writeUInt32( iSizeInfo, saveUsedSize);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
return terr;
}
public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
if (null == buffer || 0 == buffer.GetLength(0) || size > (buffer.GetLength(0)))
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
usedSize = srcBuf.getUsedSize();
return iRet;
}
public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
{
TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
if( 0 == cutVer || CURRVERSION < cutVer)
{
cutVer = CURRVERSION; 
}
if(BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
uint iSizeInfo = 0;
terr = srcBuf.readUInt32( ref iSizeInfo);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
if(iSizeInfo > srcBuf.getLeftSize())
{
return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
}
// Larger received lengths replace the array (never beyond 128 bytes); smaller ones reuse it.
if( iSizeInfo > szDeclaration.GetLength(0 ) )
{
if( iSizeInfo <= LENGTH_szDeclaration )
{
szDeclaration = new byte[iSizeInfo];
}
else
{
return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
}
}
if(iSizeInfo < 1)
{
return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
}
// Copies exactly the prefixed byte count, terminator included, into the array.
terr = srcBuf.readCString(ref szDeclaration,(int)iSizeInfo);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
if(0 != szDeclaration[iSizeInfo - 1])
{
return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
}
// cstrlen + 1 must equal the prefix; a zero earlier in the string fails here.
int iActualSize = TdrTypeUtil.cstrlen(szDeclaration) + 1;
if(iSizeInfo != iActualSize)
{
return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
}
return terr;
}
public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
TdrError.ErrorType terr = this.load(ref srcBuf, cutVer);
usedSize = srcBuf.getUsedSize();
return terr;
}
public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
{
srcBuf.disableEndian();
TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
if( 0 == cutVer || CURRVERSION < cutVer)
{
cutVer = CURRVERSION; 
}
if(BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
// load reads the 128-byte field as-is, unlike unpack's prefixed form.
int iOctects = 128;
if( szDeclaration.GetLength(0 ) < iOctects)
{
szDeclaration = new byte[LENGTH_szDeclaration];
}
terr = srcBuf.readCString( ref szDeclaration, iOctects);
if(TdrError.ErrorType.TDR_NO_ERROR != terr)
{
return terr;
}
return terr;
}
public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
{
TdrVisualBuf visualBuf = new TdrVisualBuf();
TdrError.ErrorType iRet = this.visualize(ref visualBuf,indent,separator);
 buffer = visualBuf.getVisualBuf();
return iRet;
}
public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
{
TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
// The declaration is printed as a labelled string.
terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDeclaration]", szDeclaration);
if(TdrError.ErrorType.TDR_NO_ERROR != terr) 
{
return terr;
}
return terr;
}
public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
{
if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
return iRet;
}
public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
{
// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; no size info is read or set.
return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
};
// CSRSP
}
