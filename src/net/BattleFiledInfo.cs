/*
 * Serializes a record of one 64-bit unsigned value and three 32-bit unsigned values to and from
 * TDR buffers, and prints it as text. Each byte-array entry point checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and calls the matching buffer overload. That overload normalizes
 * cutVer, then writes or reads the fields in declaration order and stops at the first call that
 * does not return TDR_NO_ERROR. pack, unpack and load must keep the same field order, because only
 * position marks where each field starts. getSizeInfo never produces a size.
 */
namespace net 
{
public class BattleFiledInfo : IPackable, IUnpackable, tsf4g_csharp_interface {
public ulong ullWarPWorldInstanceID;
public uint uBattleFieldID;
public uint uAttackKillNum;
public uint uDefenceKillNum;
public BattleFiledInfo() {
}
/// <summary>
/// Both versions are 1, so the cutVer normalization in pack, unpack and load always settles on 1: a
/// cutVer of 0 or 5 becomes 1, and 1 stays 1.
/// </summary>
public static readonly uint BASEVERSION = 1U;
public static readonly uint CURRVERSION = 1U;
/// <summary>
/// No field needs setup, so this only reports success.
/// </summary>
public TdrError.ErrorType construct() {
TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
return _ret;
}
/// <summary>
/// Rejects a null or empty array and a size larger than the array, e.g. size 32 on a 20-element
/// array. On success, buffer is set to the write buffer's start and usedSize to the byte count
/// written; on failure, usedSize keeps the value passed in.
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
public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
if (cutVer == 0 || CURRVERSION < cutVer) {
cutVer = CURRVERSION;
}
if (BASEVERSION > cutVer) {
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
_ret = destBuf.writeUInt64(ullWarPWorldInstanceID);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = destBuf.writeUInt32(uBattleFieldID);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = destBuf.writeUInt32(uAttackKillNum);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = destBuf.writeUInt32(uDefenceKillNum);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
return _ret;
}
/// <summary>
/// Unlike pack, this sets usedSize even when reading fails, taking it from the read buffer at the
/// point where reading stopped.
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
public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
if (cutVer == 0 || CURRVERSION < cutVer) {
cutVer = CURRVERSION;
}
if (BASEVERSION > cutVer) {
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
_ret = srcBuf.readUInt64(ref ullWarPWorldInstanceID);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = srcBuf.readUInt32(ref uBattleFieldID);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = srcBuf.readUInt32(ref uAttackKillNum);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = srcBuf.readUInt32(ref uDefenceKillNum);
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
/// Calls disableEndian on the read buffer before anything else; otherwise it reads the same fields
/// in the same order as unpack.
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
_ret = srcBuf.readUInt64(ref ullWarPWorldInstanceID);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = srcBuf.readUInt32(ref uBattleFieldID);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = srcBuf.readUInt32(ref uAttackKillNum);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = srcBuf.readUInt32(ref uDefenceKillNum);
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
/// Prints each field in decimal through {0:d} under its bracketed name, in the same order as the
/// byte layout, and returns the first error printVariable reports.
/// </summary>
public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullWarPWorldInstanceID]", "{0:d}", ullWarPWorldInstanceID);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[uBattleFieldID]", "{0:d}", uBattleFieldID);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[uAttackKillNum]", "{0:d}", uAttackKillNum);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[uDefenceKillNum]", "{0:d}", uDefenceKillNum);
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
/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched; the byte-array
/// overload above only adds array checks before reaching this.
/// </summary>
public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
}
}
