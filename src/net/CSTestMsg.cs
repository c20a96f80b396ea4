
/*
 * Serializes a message made of a 16-bit count and an optional zero-terminated byte string of at
 * most 10000 bytes. The string is packed, unpacked and printed only when bCnt equals 1; any other
 * count sends the two count bytes alone. pack and unpack give the string a four-byte length
 * prefix, while load reads the count and then a fixed 10000-byte block whatever the count. The
 * byte-array overloads validate the caller's array, wrap it and hand off to the buffer overloads.
 */
namespace net {
public class CSTestMsg  : IPackable, IUnpackable, tsf4g_csharp_interface {
  /// <summary>
  /// szMsg starts at full width, so unpack reallocates only after a caller has stored a shorter
  /// array.
  /// </summary>
  public CSTestMsg() {
    szMsg = new byte[10000];
  }
  public static readonly uint BASEVERSION =        1;
  public static readonly uint CURRVERSION =        1;
  /// <summary>
  /// The width includes the terminator, so szMsg carries at most 9999 characters.
  /// </summary>
  public static readonly uint LENGTH_szMsg =        10000;
  public TdrError.ErrorType construct() {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    return iRet;
  }
  /// <summary>
  /// Refuses a null or empty array, or a size beyond its length, before writing; buffer and
  /// usedSize are updated only on success.
  /// </summary>
  public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
    if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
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
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    if ((0 == cutVer) || (CURRVERSION < cutVer)) {
      cutVer = CURRVERSION;
    }
    if (BASEVERSION > cutVer) {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    // bCnt is written first as a UInt16, whatever its value, because unpack reads it to decide
    // whether a string follows.
    iRet = destBuf.writeUInt16(bCnt);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    // Only the value 1 adds the string. A bCnt of 0 or 2 gives a two-byte record, while bCnt 1
    // with a five-character message gives 2 + 4 + 5 + 1 = 12 bytes.
    if (1 == bCnt) {
    int pos1 = destBuf.getUsedSize();
    iRet = destBuf.reserve(sizeof(uint));
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }
    int pos2 = destBuf.getUsedSize();
    // A string of 10000 or more bytes leaves no room for the terminator and is refused.
    int cstrLen0 = TdrTypeUtil.cstrlen(szMsg);
    if (cstrLen0 >= LENGTH_szMsg) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    }
    iRet = destBuf.writeCString(szMsg, cstrLen0);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = destBuf.writeUInt8((byte)0);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    // The prefix is the string bytes plus the terminator, written back into the four bytes
    // reserved at pos1.
    int size0 = destBuf.getUsedSize() - pos2; 
    iRet = destBuf.writeUInt32((uint)size0, pos1);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    }
    return iRet;
  }
  /// <summary>
  /// usedSize is assigned even when unpack fails.
  /// </summary>
  public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
    if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return iRet;
  }
  public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    if ((0 == cutVer) || (CURRVERSION < cutVer)) {
      cutVer = CURRVERSION;
    }
    if (BASEVERSION > cutVer) {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    iRet = srcBuf.readUInt16(ref bCnt);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    // Branches on the same condition as pack, so both sides agree on whether a prefix follows the
    // count.
    if (1 == bCnt) {
    uint byte_size0 = 0;
    iRet = srcBuf.readUInt32(ref byte_size0);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    // The prefix must fit the bytes left, grow szMsg no further than LENGTH_szMsg, be at least 1,
    // end in a zero and equal cstrlen plus one. Each failure returns its own error.
    if ((int)byte_size0 > srcBuf.getLeftSize()) {
      return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
    }
    if ((int)byte_size0 > szMsg.GetLength(0)) {
      if ((int)byte_size0 <= LENGTH_szMsg) {
        szMsg = new byte[byte_size0];
      }
      else {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }
    }
    if (1 > byte_size0) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
    }
    iRet = srcBuf.readCString(ref szMsg, (int)byte_size0);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    if (0 != szMsg[byte_size0 - 1]) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }
    int _cstrlen0 = TdrTypeUtil.cstrlen(szMsg) + 1;
    if (byte_size0 != _cstrlen0) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }
    }
    return iRet;
  }
  public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
    if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return iRet;
  }
  public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
    // disableEndian is called before bCnt is read, so it covers both fields.
    srcBuf.disableEndian();
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    if ((0 == cutVer) || (CURRVERSION < cutVer)) {
      cutVer = CURRVERSION;
    }
    if (BASEVERSION > cutVer) {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    // Unlike unpack, load does not branch on bCnt: after the two count bytes it always asks
    // readCString for 10000 bytes, with no prefix.
    iRet = srcBuf.readUInt16(ref bCnt);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    int count0 = 10000;
    // A shorter szMsg, such as one sized to a prefix by unpack, is replaced by a full-width array
    // before the read.
    if (szMsg.GetLength(0) < count0) {
      szMsg = new byte[LENGTH_szMsg];
    }
    iRet = srcBuf.readCString(ref szMsg, count0);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    return iRet;
  }
  public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
    TdrVisualBuf visualBuf = new TdrVisualBuf();
    TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
    buffer = visualBuf.getVisualBuf();
    return iRet;
  }
  /// <summary>
  /// Prints bCnt in decimal, then szMsg only when bCnt is 1, stopping at the first error.
  /// </summary>
  public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "{0:d}", bCnt);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    if (1 == bCnt) {
    iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMsg]", szMsg);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    }
    return iRet;
  }
  /// <summary>
  /// Returns the invalid-parameter error or, from the buffer overload,
  /// TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is never assigned.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
    if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
    return iRet;
  }
  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
  }
  /// <summary>
  /// Decides whether szMsg is serialized and printed; only the value 1 includes it.
  /// </summary>
  public ushort bCnt; 
  public byte[] szMsg; 
}
}
