/*
 * Converts two message structures to and from byte buffers: TextValueNode, a 32-bit key paired
 * with a 64-bit value, and CSNotifyClientDialog, which holds four integers, three count-prefixed
 * arrays (TextNode entries, raw user bytes, TextValueNode entries) and a length-prefixed
 * zero-terminated notice string. Every byte-array overload checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf and delegates to the buffer overload, which stops at the first
 * non-success code. The dialog passes the same cutVer to each nested element's pack, unpack or
 * load, so nested and outer types are written and read in one pass over one buffer. pack/unpack
 * write and read only the counted elements. load first calls disableEndian and then reads every
 * array at full capacity. visualize renders the fields as text.
 */
namespace net
{
/// <summary>
/// Fixed-size pair with no counts or strings, so pack, unpack and load all move exactly a 32-bit
/// then a 64-bit integer in that order.
/// </summary>
public class TextValueNode : IPackable, IUnpackable, tsf4g_csharp_interface
{
  public int iKey;
  public long llValue;

  public TextValueNode() {}
  /// <summary>
  /// With both versions at 1, the clamp in each method turns cutVer 0 or anything above 1 into 1,
  /// so TDR_ERR_CUTVER_TOO_SMALL cannot occur until BASEVERSION is raised.
  /// </summary>
  public static readonly uint BASEVERSION = 1;
  public static readonly uint CURRVERSION = 1;


  /// <summary>
  /// Nothing to initialise; always reports success.
  /// </summary>
  public TdrError.ErrorType construct()
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    return ret;
  }

  /// <summary>
  /// Rejects a null or empty array, or a size larger than the array, before building the writer.
  /// buffer and usedSize are replaced only on success, so after a failure usedSize keeps the
  /// caller's old value.
  /// </summary>
  public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR == ret)
    {
      buffer = destBuf.getBeginPtr();
      usedSize = destBuf.getUsedSize();
    }
    return ret;
  }

  public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

    // A cutVer of 0 means "current"; values newer than this type also fall back to CURRVERSION.
    if(cutVer == 0 || CURRVERSION < cutVer)
      cutVer = CURRVERSION;

    if (BASEVERSION > cutVer)
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


    // Field order here is the wire layout; unpack and load must read in the same order.
    ret = destBuf.writeInt32(this.iKey);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    ret = destBuf.writeInt64(this.llValue);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    return ret;
  }

  /// <summary>
  /// Unlike pack, usedSize is set even when the read fails, reporting how far the reader got.
  /// </summary>
  public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return ret;
  }

  public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
    if(cutVer == 0 || CURRVERSION < cutVer)
      cutVer = CURRVERSION;
      
    if(BASEVERSION > cutVer)
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      
     
    ret = srcBuf.readInt32(ref this.iKey);
    
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;
      
    ret = srcBuf.readInt64(ref this.llValue);
    
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;
      
    return ret;
  }

  public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return ret;
  }

  /// <summary>
  /// Reads the same two fields as unpack, but only after disableEndian has been called on the
  /// reader, so the two read paths are not interchangeable on one buffer.
  /// </summary>
  public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
  {
    srcBuf.disableEndian();

    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

    if(cutVer == 0 || CURRVERSION < cutVer)
      cutVer = CURRVERSION;

    if (BASEVERSION > cutVer)
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

    ret = srcBuf.readInt32(ref this.iKey);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    ret = srcBuf.readInt64(ref this.llValue);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    return ret;
  }

  /// <summary>
  /// The text is copied into buffer even when rendering fails part way, so the caller may get a
  /// partial dump.
  /// </summary>
  public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
  {
    TdrVisualBuf destBuf = new TdrVisualBuf();
    TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf();
    return ret;
  }

  public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iKey]", "{0:d}",  this.iKey);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;


    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llValue]", "{0:d}",  this.llValue);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    return ret;
  }

  /// <summary>
  /// Passes the buffer checks only to reach the overload below, so a valid call still ends in
  /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
  {
    if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

    TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

    return ret;
  }

  /// <summary>
  /// No size field is defined for this type; sizeInfo is left unchanged.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
  {
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
  }
}

/// <summary>
/// Variable-length message: each array is preceded by its count, and the string by a 4-byte byte
/// length that pack back-fills.
/// </summary>
public class CSNotifyClientDialog : IPackable, IUnpackable, tsf4g_csharp_interface
{
  public int iDialogType;
  public int iTextCode;
  public int iDialogStyle;
  public int iCountDownTime;
  /// <summary>
  /// Number of astExtraInfo entries that pack, unpack and visualize handle; they accept at most 10.
  /// </summary>
  public byte bNodeNum;
  public TextNode[] astExtraInfo;
  /// <summary>
  /// Despite its prefix this is a uint, written and read as 4 bytes; pack, unpack and visualize cap
  /// it at 300.
  /// </summary>
  public uint bUserDataLen;
  public byte[] aUserData;
  /// <summary>
  /// Number of astTextValueNode entries handled; capped at 5.
  /// </summary>
  public byte bValueNum;
  public TextValueNode[] astTextValueNode;
  /// <summary>
  /// Zero-terminated bytes; the 1024 capacity includes the terminator, so at most 1023 characters
  /// can be packed.
  /// </summary>
  public byte[] szNoticeContent;

  /// <summary>
  /// Arrays start at their full capacities (10, 300, 5, 1024) so that load, which indexes every
  /// slot, and pack's length checks pass on a fresh object.
  /// </summary>
  public CSNotifyClientDialog()
  {
    this.astExtraInfo = new TextNode[10];
    for(int i = 0; i < 10; i++)
        this.astExtraInfo[i] = new TextNode();
    this.aUserData = new byte[300];
    this.astTextValueNode = new TextValueNode[5];
    for(int i = 0; i < 5; i++)
        this.astTextValueNode[i] = new TextValueNode();
    this.szNoticeContent = new byte[1024];
  }
  public static readonly uint BASEVERSION = 1;
  public static readonly uint CURRVERSION = 1;
  public static readonly uint LENGTH_szNoticeContent = 1024;


  public TdrError.ErrorType construct()
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    return ret;
  }

  public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR == ret)
    {
      buffer = destBuf.getBeginPtr();
      usedSize = destBuf.getUsedSize();
    }
    return ret;
  }

  /// <summary>
  /// Layout: four int32s, a UInt8 count and its TextNodes, a UInt32 length and its bytes, a UInt8
  /// count and its TextValueNodes, then the UInt32 string length and the string.
  /// </summary>
  public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

    if(cutVer == 0 || CURRVERSION < cutVer)
      cutVer = CURRVERSION;

    if (BASEVERSION > cutVer)
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


    ret = destBuf.writeInt32(this.iDialogType);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    ret = destBuf.writeInt32(this.iTextCode);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    ret = destBuf.writeInt32(this.iDialogStyle);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    ret = destBuf.writeInt32(this.iCountDownTime);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    ret = destBuf.writeUInt8(this.bNodeNum);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    // The count is written before it is checked, so an over-limit count leaves its byte in the
    // buffer when the error is returned.
    if (10 < this.bNodeNum)
      return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

    // Guards against an array that was replaced by a shorter one, which would otherwise make the
    // loop index past its end.
    if (this.astExtraInfo.Length < this.bNodeNum)
      return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;

    for (int i = 0; i < this.bNodeNum; i++)
    {

      ret = this.astExtraInfo[i].pack(ref destBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

    }

    ret = destBuf.writeUInt32(this.bUserDataLen);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    if (300 < this.bUserDataLen)
      return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
      
    if (this.aUserData.Length < this.bUserDataLen)
      return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;

    for (int i = 0; i < this.bUserDataLen; i++)
    {

      ret = destBuf.writeUInt8(this.aUserData[i]);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

    }

    ret = destBuf.writeUInt8(this.bValueNum);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    if (5 < this.bValueNum)
      return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

    if (this.astTextValueNode.Length < this.bValueNum)
      return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;

    for (int i = 0; i < this.bValueNum; i++)
    {

      ret = this.astTextValueNode[i].pack(ref destBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

    }

    // Remembers where the string length goes and reserves 4 bytes for it, because the length is
    // only known after the string is written.
    int vallenpos58 = destBuf.getUsedSize();

    ret = destBuf.reserve(4);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    int vallen0 = destBuf.getUsedSize();

    // cstrlen counts bytes before the first zero; 1024 or more means no room for the terminator.
    // For "hello" it gives 5: five bytes are written, then a zero, and the length field becomes 6.
    int stroccupymentszNoticeContent = TdrTypeUtil.cstrlen(this.szNoticeContent);
    if(stroccupymentszNoticeContent >= LENGTH_szNoticeContent)
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      
    ret = destBuf.writeCString(this.szNoticeContent, stroccupymentszNoticeContent);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    ret = destBuf.writeUInt8(0);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    // Bytes written since the reservation, which is the string plus its terminator.
    int vallenstroccupymentszNoticeContent0 = destBuf.getUsedSize() - vallen0;
    // Overwrites the reserved slot at the remembered position rather than appending.
    ret = destBuf.writeUInt32((uint)vallenstroccupymentszNoticeContent0, vallenpos58);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    return ret;
  }

  public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return ret;
  }

  /// <summary>
  /// Mirrors pack's order and limits; on error it stops with the fields read so far already stored
  /// in this object.
  /// </summary>
  public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
    if(cutVer == 0 || CURRVERSION < cutVer)
      cutVer = CURRVERSION;
      
    if(BASEVERSION > cutVer)
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      
     
    ret = srcBuf.readInt32(ref this.iDialogType);
    
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;
      
    ret = srcBuf.readInt32(ref this.iTextCode);
    
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;
      
    ret = srcBuf.readInt32(ref this.iDialogStyle);
    
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;
      
    ret = srcBuf.readInt32(ref this.iCountDownTime);
    
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;
      
    ret = srcBuf.readUInt8(ref this.bNodeNum);
    
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;
      
    if (10 < this.bNodeNum)
      return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
      
    // Arrays are grown only when too short and never shrunk, so slots past the count keep whatever
    // they held before.
    if (this.astExtraInfo.Length < this.bNodeNum)
    {
      this.astExtraInfo = new TextNode[this.bNodeNum];
      
      for(int i = 0; i < this.bNodeNum; i++)
        this.astExtraInfo[i] = new TextNode();
    }

    for (int i = 0; i < this.bNodeNum; i++)
    {

      ret = this.astExtraInfo[i].unpack(ref srcBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

    }

    ret = srcBuf.readUInt32(ref this.bUserDataLen);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    if (300 < this.bUserDataLen)
      return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    
    // Same grow-only rule for the user data bytes; a length of 0 reads nothing.
    if (this.aUserData.Length < this.bUserDataLen)
      this.aUserData = new byte[this.bUserDataLen];
    for (int i = 0; i < this.bUserDataLen; i++)
    {

      ret = srcBuf.readUInt8(ref this.aUserData[i]);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

    }

    ret = srcBuf.readUInt8(ref this.bValueNum);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    if (5 < this.bValueNum)
      return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

    if (this.astTextValueNode.Length < this.bValueNum)
    {
      this.astTextValueNode = new TextValueNode[this.bValueNum];
      
      for(int i = 0; i < this.bValueNum; i++)
        this.astTextValueNode[i] = new TextValueNode();
    }

    for (int i = 0; i < this.bValueNum; i++)
    {

      ret = this.astTextValueNode[i].unpack(ref srcBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

    }

    // Length as written by pack, counting the terminator.
    uint valszNoticeContent = 0;
    ret = srcBuf.readUInt32(ref valszNoticeContent);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    // A declared length larger than what remains in the reader is rejected before any string bytes
    // are read.
    if ((int) valszNoticeContent > srcBuf.getLeftSize())
      return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
      
    // The string buffer grows to the declared length only up to 1024; anything larger fails with
    // TDR_ERR_STR_LEN_TOO_BIG.
    if((int) valszNoticeContent > this.szNoticeContent.GetLength(0))
    {
      if((int) valszNoticeContent <= LENGTH_szNoticeContent)
        this.szNoticeContent = new byte[valszNoticeContent];
      else
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    }

    // A length of 0 cannot hold the required terminator.
    if (1 > valszNoticeContent)
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

    ret = srcBuf.readCString(ref this.szNoticeContent, (int) valszNoticeContent);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    // The last declared byte must be the terminator.
    if(0 != this.szNoticeContent[valszNoticeContent - 1])
      return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

    // The first zero must also be the last declared byte, so embedded zeros are rejected. Declared
    // 6 with "hello" plus zero gives 5+1=6 and passes; "he", zero, "lo", zero gives 2+1=3, not 6,
    // and fails.
    int valszNoticeContent0 = TdrTypeUtil.cstrlen(this.szNoticeContent) + 1;
    if(valszNoticeContent != valszNoticeContent0)
      return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

    return ret;
  }

  public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return ret;
  }

  /// <summary>
  /// Fixed-size layout: counts and lengths are read but not checked and do not limit the loops; all
  /// 10 TextNodes, 300 bytes, 5 TextValueNodes and 1024 string bytes are always consumed.
  /// </summary>
  public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
  {
    srcBuf.disableEndian();

    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

    if(cutVer == 0 || CURRVERSION < cutVer)
      cutVer = CURRVERSION;

    if (BASEVERSION > cutVer)
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

    ret = srcBuf.readInt32(ref this.iDialogType);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    ret = srcBuf.readInt32(ref this.iTextCode);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    ret = srcBuf.readInt32(ref this.iDialogStyle);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    ret = srcBuf.readInt32(ref this.iCountDownTime);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    ret = srcBuf.readUInt8(ref this.bNodeNum);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;
      
    // Restores full capacity if unpack left a shorter array, since the loop below indexes all 10
    // slots.
    if (this.astExtraInfo.Length < 10)
    {
      this.astExtraInfo = new TextNode[10];
      
      for(int i = 0; i < 10; i++)
        this.astExtraInfo[i] = new TextNode();
    }

    for (int i = 0; i < 10; i++)
    {

      ret = this.astExtraInfo[i].load(ref srcBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

    }

    ret = srcBuf.readUInt32(ref this.bUserDataLen);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    if (this.aUserData.Length < 300)
      this.aUserData = new byte[300];
    // Reads the full 300 bytes whatever bUserDataLen says.
    for (int i = 0; i < 300; i++)
    {

      ret = srcBuf.readUInt8(ref this.aUserData[i]);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

    }

    ret = srcBuf.readUInt8(ref this.bValueNum);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    if (this.astTextValueNode.Length < 5)
    {
      this.astTextValueNode = new TextValueNode[5];
      
      for(int i = 0; i < 5; i++)
        this.astTextValueNode[i] = new TextValueNode();
    }

    for (int i = 0; i < 5; i++)
    {

      ret = this.astTextValueNode[i].load(ref srcBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

    }

    // The string occupies a fixed 1024 bytes in this layout, with no length prefix and no
    // terminator check.
    int withsize83 = 1024;
    if(this.szNoticeContent.GetLength(0) < withsize83)
      this.szNoticeContent = new byte[LENGTH_szNoticeContent];
    ret = srcBuf.readCString(ref this.szNoticeContent, withsize83);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    return ret;
  }

  public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
  {
    TdrVisualBuf destBuf = new TdrVisualBuf();
    TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf();
    return ret;
  }

  /// <summary>
  /// Dumps each field as a labelled line; the counted arrays show only their first count entries.
  /// </summary>
  public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDialogType]", "{0:d}",  this.iDialogType);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;


    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTextCode]", "{0:d}",  this.iTextCode);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;


    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDialogStyle]", "{0:d}",  this.iDialogStyle);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;


    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCountDownTime]", "{0:d}",  this.iCountDownTime);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;


    // bNodeNum is rendered in hex while bValueNum below is decimal.
    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNodeNum]", "0x{0:x2}",  this.bNodeNum);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    // Checked after the count is printed, so an over-limit count still appears in the output
    // before the error.
    if (10 < this.bNodeNum)
      return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

    for (int i = 0; i < this.bNodeNum; i++)
    {
      // Null slots are skipped silently instead of failing.
      if (null == this.astExtraInfo[i])
        continue;

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astExtraInfo]", i, true);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      // A negative indent is passed through unchanged; otherwise nested entries are indented one
      // level deeper.
      if (0 > indent)
        ret = this.astExtraInfo[i].visualize(ref destBuf, indent, separator);
      else
        ret = this.astExtraInfo[i].visualize(ref destBuf, indent + 1, separator);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

    }


    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bUserDataLen]", "{0:d}",  this.bUserDataLen);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    if (300 < this.bUserDataLen)
      return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

    // Prints the array label and length, then each byte in hex, then the separator to end the
    // line.
    ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aUserData]", this.bUserDataLen);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    for(int i = 0; i < this.bUserDataLen; i++)
    {
      ret = destBuf.sprintf("0x{0:x2}" , this.aUserData[i]);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

    }

    ret = destBuf.sprintf("{0}", separator);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;


    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bValueNum]", "{0:d}",  this.bValueNum);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    if (5 < this.bValueNum)
      return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

    for (int i = 0; i < this.bValueNum; i++)
    {
      if (null == this.astTextValueNode[i])
        continue;

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTextValueNode]", i, true);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      if (0 > indent)
        ret = this.astTextValueNode[i].visualize(ref destBuf, indent, separator);
      else
        ret = this.astTextValueNode[i].visualize(ref destBuf, indent + 1, separator);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

    }


    // printString is given the whole buffer; how far it reads depends on TdrBufUtil.
    ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szNoticeContent]", this.szNoticeContent);

    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      return ret;

    return ret;
  }

  /// <summary>
  /// Same as the TextValueNode version: after the size checks it always returns
  /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
  {
    if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

    TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

    return ret;
  }

  /// <summary>
  /// No size field is defined for this message; sizeInfo is left unchanged.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
  {
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
  }
}
}
