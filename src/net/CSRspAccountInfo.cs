
/*
 * Serializes an account-info record made of two zero-terminated byte strings followed by five
 * single-byte fields, and rebuilds the fields from a buffer. pack writes each string as a
 * four-byte length prefix, then its bytes and a zero terminator, and then the five bytes in
 * declaration order. unpack reads that same layout and checks each prefix against the string it
 * covers. load reads a different layout, in which each string fills its full fixed width with no
 * prefix. The byte-array overloads of pack, unpack and load validate the caller's array, wrap it
 * in a buffer object and hand off to the buffer overloads.
 */
namespace net {
public class CSRspAccountInfo  : IPackable, IUnpackable, tsf4g_csharp_interface {
  /// <summary>
  /// Both arrays start at their maximum widths, so unpack reallocates only after a caller has
  /// stored a shorter array in one of these fields.
  /// </summary>
  public CSRspAccountInfo() {
    szTdir = new byte[512];
    szTversion = new byte[1024];
  }
  /// <summary>
  /// pack, unpack and load treat a cutVer of 0, or one above CURRVERSION, as CURRVERSION and refuse
  /// one below BASEVERSION; with both set to 1, every cutVer ends up as 1.
  /// </summary>
  public static readonly uint BASEVERSION =        1;
  public static readonly uint CURRVERSION =        1;
  /// <summary>
  /// Maximum bytes per string including the zero terminator, so szTdir carries at most 511
  /// characters and szTversion at most 1023.
  /// </summary>
  public static readonly uint LENGTH_szTdir =        512;
  public static readonly uint LENGTH_szTversion =        1024;
  /// <summary>
  /// Returns no error and leaves every field as it is.
  /// </summary>
  public TdrError.ErrorType construct() {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    return iRet;
  }
  /// <summary>
  /// Refuses a null or empty array, or a size larger than the array, before any writing. On success
  /// buffer is reassigned to the write buffer's start and usedSize to the bytes written; on failure
  /// neither is touched.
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
    // pos1 marks the four bytes reserved for the length prefix. The prefix value is known only
    // after the string is written, so it is filled in at pos1 afterwards.
    int pos1 = destBuf.getUsedSize();
    iRet = destBuf.reserve(sizeof(uint));
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }
    int pos2 = destBuf.getUsedSize();
    // A length of 512 or more leaves no room for the terminator within LENGTH_szTdir, so it is
    // refused before any string byte is written.
    int cstrLen0 = TdrTypeUtil.cstrlen(szTdir);
    if (cstrLen0 >= LENGTH_szTdir) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    }
    iRet = destBuf.writeCString(szTdir, cstrLen0);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    // The terminator is written on its own because writeCString is given only cstrLen0 bytes.
    iRet = destBuf.writeUInt8((byte)0);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    // The prefix counts the string bytes plus the terminator. For a three-character szTdir, three
    // bytes and the zero follow pos2, so size0 is 4, and 4 is written into the slot reserved at
    // pos1.
    int size0 = destBuf.getUsedSize() - pos2; 
    iRet = destBuf.writeUInt32((uint)size0, pos1);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    // szTversion gets the same reserve, write, terminate and back-fill steps, bounded by
    // LENGTH_szTversion.
    int pos3 = destBuf.getUsedSize();
    iRet = destBuf.reserve(sizeof(uint));
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }
    int pos4 = destBuf.getUsedSize();
    int cstrLen1 = TdrTypeUtil.cstrlen(szTversion);
    if (cstrLen1 >= LENGTH_szTversion) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    }
    iRet = destBuf.writeCString(szTversion, cstrLen1);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = destBuf.writeUInt8((byte)0);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    int size1 = destBuf.getUsedSize() - pos4; 
    iRet = destBuf.writeUInt32((uint)size1, pos3);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    // The five single bytes follow the strings with no prefix, in the order unpack and load read
    // them.
    iRet = destBuf.writeUInt8(bUserType);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = destBuf.writeUInt8(bUserType1);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = destBuf.writeUInt8(bUserType2);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = destBuf.writeUInt8(bUserType3);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = destBuf.writeUInt8(bUserType4);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    return iRet;
  }
  /// <summary>
  /// Same argument checks as pack, but usedSize is assigned from the read buffer even when unpack
  /// fails.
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
    // The prefix is read before any string bytes. It may not exceed the bytes left, may grow
    // szTdir only up to LENGTH_szTdir, and must be at least 1.
    uint byte_size0 = 0;
    iRet = srcBuf.readUInt32(ref byte_size0);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    if ((int)byte_size0 > srcBuf.getLeftSize()) {
      return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
    }
    // A prefix larger than the current array but within 512 replaces the array with one of exactly
    // the prefix length, so szTdir.Length then equals the prefix.
    if ((int)byte_size0 > szTdir.GetLength(0)) {
      if ((int)byte_size0 <= LENGTH_szTdir) {
        szTdir = new byte[byte_size0];
      }
      else {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }
    }
    // A zero prefix fails here, after the size checks, because even an empty string needs its
    // terminating zero.
    if (1 > byte_size0) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
    }
    iRet = srcBuf.readCString(ref szTdir, (int)byte_size0);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    // The last byte read must be zero, and cstrlen plus one must equal the prefix. A prefix of 4
    // with bytes a, b, c, 0 passes, while one with a zero before the last byte comes out short and
    // returns TDR_ERR_STR_LEN_CONFLICT.
    if (0 != szTdir[byte_size0 - 1]) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }
    int _cstrlen0 = TdrTypeUtil.cstrlen(szTdir) + 1;
    if (byte_size0 != _cstrlen0) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }
    // szTversion is read and checked the same way, against LENGTH_szTversion.
    uint byte_size1 = 0;
    iRet = srcBuf.readUInt32(ref byte_size1);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    if ((int)byte_size1 > srcBuf.getLeftSize()) {
      return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
    }
    if ((int)byte_size1 > szTversion.GetLength(0)) {
      if ((int)byte_size1 <= LENGTH_szTversion) {
        szTversion = new byte[byte_size1];
      }
      else {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }
    }
    if (1 > byte_size1) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
    }
    iRet = srcBuf.readCString(ref szTversion, (int)byte_size1);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    if (0 != szTversion[byte_size1 - 1]) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }
    int _cstrlen1 = TdrTypeUtil.cstrlen(szTversion) + 1;
    if (byte_size1 != _cstrlen1) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }
    // The five bytes are read in the order pack wrote them. If a step fails, fields already read
    // in this call keep their new values.
    iRet = srcBuf.readUInt8(ref bUserType);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = srcBuf.readUInt8(ref bUserType1);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = srcBuf.readUInt8(ref bUserType2);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = srcBuf.readUInt8(ref bUserType3);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = srcBuf.readUInt8(ref bUserType4);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    return iRet;
  }
  /// <summary>
  /// Same argument checks and usedSize rule as unpack, but hands off to the fixed-width layout.
  /// </summary>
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
    // disableEndian is called on the buffer before any read, so it applies to every field load
    // reads.
    srcBuf.disableEndian();
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    if ((0 == cutVer) || (CURRVERSION < cutVer)) {
      cutVer = CURRVERSION;
    }
    if (BASEVERSION > cutVer) {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    // Each string takes its full width, with no prefix and no terminator check. readCString is
    // asked for 512 and then 1024 bytes, so together with the five single bytes, load asks for
    // 1541 bytes.
    int count0 = 512;
    // An array shorter than the width, such as one sized to a prefix by an earlier unpack, is
    // replaced by a full-width array before the read.
    if (szTdir.GetLength(0) < count0) {
      szTdir = new byte[LENGTH_szTdir];
    }
    iRet = srcBuf.readCString(ref szTdir, count0);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    int count1 = 1024;
    if (szTversion.GetLength(0) < count1) {
      szTversion = new byte[LENGTH_szTversion];
    }
    iRet = srcBuf.readCString(ref szTversion, count1);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = srcBuf.readUInt8(ref bUserType);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = srcBuf.readUInt8(ref bUserType1);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = srcBuf.readUInt8(ref bUserType2);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = srcBuf.readUInt8(ref bUserType3);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = srcBuf.readUInt8(ref bUserType4);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    return iRet;
  }
  /// <summary>
  /// Builds the text in a fresh visual buffer and assigns it to buffer even when printing stopped
  /// at an error.
  /// </summary>
  public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
    TdrVisualBuf visualBuf = new TdrVisualBuf();
    TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
    buffer = visualBuf.getVisualBuf();
    return iRet;
  }
  /// <summary>
  /// Prints the fields in wire order, strings through printString and bytes in decimal through the
  /// {0:d} format; the first failing print ends the method with its error.
  /// </summary>
  public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTdir]", szTdir);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTversion]", szTversion);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bUserType]", "{0:d}", bUserType);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bUserType1]", "{0:d}", bUserType1);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bUserType2]", "{0:d}", bUserType2);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bUserType3]", "{0:d}", bUserType3);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bUserType4]", "{0:d}", bUserType4);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    return iRet;
  }
  /// <summary>
  /// Returns either the invalid-parameter error or, from the buffer overload,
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
  /// Zero-terminated bytes; pack needs a zero within the first LENGTH_szTdir bytes.
  /// </summary>
  public byte[] szTdir; 
  /// <summary>
  /// Zero-terminated bytes; pack needs a zero within the first LENGTH_szTversion bytes.
  /// </summary>
  public byte[] szTversion; 
  /// <summary>
  /// Raw single bytes, together with the next four, sent one after another after the two strings.
  /// </summary>
  public byte bUserType; 
  public byte bUserType1; 
  public byte bUserType2; 
  public byte bUserType3; 
  public byte bUserType4; 
}
}
