/*
 * Serializes a request holding a single 32-bit unsigned value, uBattleFieldID, and formats it as
 * text. The byte-array overloads check the array and size, wrap it in a TDR buffer, and hand off
 * to the buffer overloads. Those clamp cutVer to the current version and move the one field. pack,
 * unpack and load all write or read just this value, so the payload layout is that one uint.
 */
namespace net 
{
public class CSReqSetMainBattleField : IPackable, IUnpackable, tsf4g_csharp_interface {
public uint uBattleFieldID;
public CSReqSetMainBattleField() {
}
/// <summary>
/// Since both are 1, a cutVer of 0 or anything above 1 becomes 1, and 1 passes the base check.
/// </summary>
public static readonly uint BASEVERSION = 1U;
public static readonly uint CURRVERSION = 1U;
public TdrError.ErrorType construct() {
TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
return _ret;
}
/// <summary>
/// A size of 0 on a non-empty array passes these checks. A size larger than the array, e.g. 8 on a
/// 4-element array, is rejected before any write.
/// </summary>
public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
// The caller sees the write buffer's start and used size only on success; a failed write leaves
// usedSize as it was.
if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
buffer = destBuf.getBeginPtr();
usedSize = destBuf.getUsedSize();
}
return iRet;
}
public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
if (cutVer == 0 || CURRVERSION < cutVer) {
cutVer = CURRVERSION;
}
if (BASEVERSION > cutVer) {
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
_ret = destBuf.writeUInt32(uBattleFieldID);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
return _ret;
}
public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
// Set regardless of iRet, unlike pack.
usedSize = srcBuf.getUsedSize();
return iRet;
}
public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
if (cutVer == 0 || CURRVERSION < cutVer) {
cutVer = CURRVERSION;
}
if (BASEVERSION > cutVer) {
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
_ret = srcBuf.readUInt32(ref uBattleFieldID);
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
// Endian handling is disabled on srcBuf before the version check, so the change applies even if
// the method returns early.
srcBuf.disableEndian();
TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
if (cutVer == 0 || CURRVERSION < cutVer) {
cutVer = CURRVERSION;
}
if (BASEVERSION > cutVer) {
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
_ret = srcBuf.readUInt32(ref uBattleFieldID);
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
// Emits one decimal entry labeled [uBattleFieldID].
_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[uBattleFieldID]", "{0:d}", uBattleFieldID);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
return _ret;
}
public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
return iRet;
}
/// <summary>
/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO whatever srcBuf holds.
/// </summary>
public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
}
}
