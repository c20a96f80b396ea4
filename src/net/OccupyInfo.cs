/*
 * Serializes a record of a 32-bit int, a signed byte, a count bOffCnt and a list of up to six
 * signed bytes, and renders it as text. The byte-array overloads check the array and size, wrap
 * it, and delegate to the buffer overloads, which normalize cutVer and move the fields in order.
 * pack and unpack treat bOffList as variable length: they check that the count is 0 to 6 and move
 * only the first bOffCnt entries. load reads all six slots whatever the count, so it expects six
 * list bytes where pack writes bOffCnt.
 */
namespace net 
{
public class OccupyInfo : IPackable, IUnpackable, tsf4g_csharp_interface {
public int iMapID;
public sbyte bOccupy;
public sbyte bOffCnt;
public sbyte[] bOffList;
/// <summary>
/// Starts with six slots, the most that pack, unpack and visualize accept for bOffCnt.
/// </summary>
public OccupyInfo() {
bOffList = new sbyte[6];
}
public static readonly uint BASEVERSION = 1U;
public static readonly uint CURRVERSION = 1U;
public TdrError.ErrorType construct() {
TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
return _ret;
}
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
_ret = destBuf.writeInt32(iMapID);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = destBuf.writeInt8(bOccupy);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = destBuf.writeInt8(bOffCnt);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
// These checks come after bOffCnt is already written, so a failed check leaves iMapID, bOccupy and
// bOffCnt in destBuf. For example, bOffCnt = 7 returns TDR_ERR_REFER_SURPASS_COUNT after those
// three writes.
if (0 > bOffCnt) {
return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
}
if (6 < bOffCnt) {
return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
}
// Fails if bOffList was replaced with an array shorter than bOffCnt, e.g. a 2-slot array with
// bOffCnt 4.
if (bOffList.Length < bOffCnt) {
return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
}
// Only entries 0 to bOffCnt-1 are written; with bOffCnt 2, bOffList[2] through bOffList[5] are not
// written.
for (int i0 = 0; i0 < bOffCnt; ++i0) {
_ret = destBuf.writeInt8(bOffList[i0]);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
}
return _ret;
}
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
/// Reads in pack's order. The count is checked before any list entry is read, so a negative count
/// or one above 6 stops unpacking with bOffList untouched.
/// </summary>
public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
if (cutVer == 0 || CURRVERSION < cutVer) {
cutVer = CURRVERSION;
}
if (BASEVERSION > cutVer) {
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
_ret = srcBuf.readInt32(ref iMapID);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = srcBuf.readInt8(ref bOccupy);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = srcBuf.readInt8(ref bOffCnt);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
if (0 > bOffCnt) {
return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
}
if (6 < bOffCnt) {
return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
}
// The list is grown to bOffCnt if it is shorter but never shrunk, so slots past bOffCnt keep the
// values they had before the call.
if (bOffList.Length < bOffCnt) {
bOffList = new sbyte[bOffCnt];
}
for (int i0 = 0; i0 < bOffCnt; ++i0) {
_ret = srcBuf.readInt8(ref bOffList[i0]);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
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
_ret = srcBuf.readInt32(ref iMapID);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = srcBuf.readInt8(ref bOccupy);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = srcBuf.readInt8(ref bOffCnt);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
// bOffCnt is read but not used to size the list: all six slots are read, and the count is not
// range-checked here.
if (bOffList.Length < 6) {
bOffList = new sbyte[6];
}
for (int i0=0; i0<6; ++i0) {
_ret = srcBuf.readInt8(ref bOffList[i0]);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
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
_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapID]", "{0:d}", iMapID);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOccupy]", "0x{0:x2}", bOccupy);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOffCnt]", "0x{0:x2}", bOffCnt);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
// The same 0 to 6 range check as in pack runs before any list entry is printed.
if (0 > bOffCnt) {
return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
}
if (6 < bOffCnt) {
return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
}
// printArray writes the [bOffList] label with bOffCnt; each entry then follows as two hex digits,
// and the separator character is appended after the last one.
_ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[bOffList]", bOffCnt);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
for (int i0=0; i0<bOffCnt; ++i0) {
_ret = destBuf.sprintf("0x{0:x2}", bOffList[i0]);
if (_ret != TdrError.ErrorType.TDR_NO_ERROR) {
return _ret;
}
}
_ret = destBuf.sprintf("{0}", separator);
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
/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is not written.
/// </summary>
public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
}
}
