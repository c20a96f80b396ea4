/*
 * Serializes a message whose only content is one byte, Reverse, and renders it as text. The
 * byte-array overloads check the array and size, wrap it in a TdrWriteBuf or TdrReadBuf, and call
 * the buffer overloads. Those normalize cutVer and then write or read that single byte with
 * writeUInt8 or readUInt8. load matches unpack except that it disables endian handling on the read
 * buffer first.
 */
namespace net 
{
public class CSReqWarBattleInfo : IPackable, IUnpackable, tsf4g_csharp_interface {
public byte Reverse;
public CSReqWarBattleInfo() {
}
/// <summary>
/// Both are 1, so any cutVer is normalized to 1 and passes the too-small check in pack, unpack and
/// load.
/// </summary>
public static readonly uint BASEVERSION = 1U;
public static readonly uint CURRVERSION = 1U;
public TdrError.ErrorType construct() {
TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
return _ret;
}
/// <summary>
/// Rejects a null or empty array, or a size above the array length; buffer and usedSize change only
/// when the pack succeeds.
/// </summary>
public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
buffer = destBuf.getBeginPtr();
usedSize = destBuf.getUsedSize();
}
return iRet;
}
/// <summary>
/// After cutVer normalization, the whole body is one byte write, and its result code is returned
/// unchanged.
/// </summary>
public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
if (cutVer == 0 || CURRVERSION < cutVer) {
cutVer = CURRVERSION;
}
if (BASEVERSION > cutVer) {
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
_ret = destBuf.writeUInt8(Reverse);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
return _ret;
}
/// <summary>
/// usedSize comes from the read buffer even when unpack fails.
/// </summary>
public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
usedSize = srcBuf.getUsedSize();
return iRet;
}
/// <summary>
/// Mirrors pack: one byte is read into Reverse.
/// </summary>
public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
if (cutVer == 0 || CURRVERSION < cutVer) {
cutVer = CURRVERSION;
}
if (BASEVERSION > cutVer) {
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
_ret = srcBuf.readUInt8(ref Reverse);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
return _ret;
}
public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
usedSize = srcBuf.getUsedSize();
return iRet;
}
public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
srcBuf.disableEndian();
TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
if (cutVer == 0 || CURRVERSION < cutVer) {
cutVer = CURRVERSION;
}
if (BASEVERSION > cutVer) {
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
_ret = srcBuf.readUInt8(ref Reverse);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
return _ret;
}
public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
TdrVisualBuf destBuf = new TdrVisualBuf();
TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
buffer = destBuf.getVisualBuf();
return iRet;
}
public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
// Reverse is shown as two lowercase hex digits, e.g. 255 as 0xff.
_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[Reverse]", "0x{0:x2}", Reverse);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
return _ret;
}
/// <summary>
/// Passes the checks straight to the overload below, which always returns
/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
/// </summary>
public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
return iRet;
}
public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
}
}
