/*
 * Serializes a message of two 32-bit unsigned values followed by one byte, and renders it as text.
 * The byte-array overloads check the array and size, wrap it in a TdrWriteBuf or TdrReadBuf, and
 * delegate to the buffer overloads. Those clamp cutVer, then write or read uBattleFieldID,
 * uMonsterType and bEventType in that fixed order, returning at the first failing call. load
 * differs from unpack only in switching endian handling off on the read buffer first.
 */
namespace net 
{
public class CSNotifyMonsterEvent : IPackable, IUnpackable, tsf4g_csharp_interface {
public uint uBattleFieldID;
public uint uMonsterType;
public byte bEventType;
public CSNotifyMonsterEvent() {
}
/// <summary>
/// With both at 1, every cutVer passed in resolves to 1, e.g. 0 becomes 1 and 3 becomes 1.
/// </summary>
public static readonly uint BASEVERSION = 1U;
public static readonly uint CURRVERSION = 1U;
public TdrError.ErrorType construct() {
TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
return _ret;
}
/// <summary>
/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array or a size beyond its length;
/// buffer and usedSize are only updated when packing succeeds.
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
/// Field order here defines the byte layout and must match unpack and load; the single byte comes
/// last, written with writeUInt8.
/// </summary>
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
_ret = destBuf.writeUInt32(uMonsterType);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = destBuf.writeUInt8(bEventType);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
return _ret;
}
/// <summary>
/// usedSize is assigned whether or not unpacking succeeds.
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
/// Reads the fields in the order pack writes them; if a read fails, the fields read before it keep
/// their new values.
/// </summary>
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
_ret = srcBuf.readUInt32(ref uMonsterType);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = srcBuf.readUInt8(ref bEventType);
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
/// <summary>
/// disableEndian runs before the version check, so it takes effect on srcBuf even if the method
/// returns early.
/// </summary>
public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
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
_ret = srcBuf.readUInt32(ref uMonsterType);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = srcBuf.readUInt8(ref bEventType);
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
/// <summary>
/// The two uints print in decimal; bEventType prints as two hex digits, so a value of 10 shows as
/// 0x0a.
/// </summary>
public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[uBattleFieldID]", "{0:d}", uBattleFieldID);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[uMonsterType]", "{0:d}", uMonsterType);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bEventType]", "0x{0:x2}", bEventType);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
return _ret;
}
/// <summary>
/// Checks only length and size, then forwards; once those checks pass, the result is always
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
