/*
 * Defines four message classes that turn their public fields into bytes and back through the TDR
 * buffer types, plus a text dump of the same fields. Each class follows one path: a byte[]
 * overload checks the array and wraps it in a TdrWriteBuf or TdrReadBuf, then the buffer overload
 * normalizes cutVer and writes or reads each field in declaration order, stopping at the first
 * non-success code. The nested ItemPos and ClientConsignmentItemInfo records are handled by
 * calling their own pack, unpack, load and visualize on the same buffer. The field order in pack
 * must match unpack and load exactly, or every field after the first mismatch is read from the
 * wrong offset.
 */
namespace net
{
  /// <summary>
  /// Request carrying an item position, a count, a unit price and a time value; its bytes are the
  /// nested ItemPos record followed by three 32-bit integers.
  /// </summary>
  public class CSReqAddConsignmentItem : IPackable,IUnpackable,tsf4g_csharp_interface
{
 /// <summary>
 /// Nested record serialized first by its own pack/unpack/load; the constructor allocates it, so
 /// those calls only fail with a null reference if a caller assigns null to it.
 /// </summary>
 public ItemPos stItemPos;
 public int iCount;
 public int iUnitPrice;
 public int iTime;
/// <summary>
/// Allocating stItemPos here is what lets pack, unpack and visualize call into it without a null
/// check.
/// </summary>
public CSReqAddConsignmentItem()
{
  stItemPos = new ItemPos();
}
/// <summary>
/// With both versions equal to 1, every cutVer is normalized to 1: 0 becomes 1, 1 stays 1, and 5 is
/// clamped down to 1.
/// </summary>
public static readonly uint BASEVERSION = 1;
public static readonly uint CURRVERSION = 1;
/// <summary>
/// Returns TDR_NO_ERROR without touching any field, so the values set by the constructor or by the
/// caller stay as they are.
/// </summary>
public TdrError.ErrorType construct()
{
   TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

  return _error_code;
}

/// <summary>
/// Convenience overload for a raw array: it validates the array, packs into a TdrWriteBuf limited
/// to size bytes, and reports how many bytes were written.
/// </summary>
public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
   TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

   // A null or empty array, or a size larger than the array, is rejected before any byte is
   // written; a size smaller than the array is allowed and caps the write.
   if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
   {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }
   TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
   _error_code = pack(ref destBuf, cutVer);
   if (TdrError.ErrorType.TDR_NO_ERROR == _error_code)
   {
      // buffer and usedSize are only updated on success, so on any error the caller's usedSize
      // keeps the value it passed in.
      buffer = destBuf.getBeginPtr();
      usedSize = destBuf.getUsedSize();
   }

   return _error_code;
}

public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
{
   TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

   // A cutVer of 0 means "current version", and a version newer than this class knows is clamped
   // to CURRVERSION rather than rejected.
   if (0 == cutVer || CURRVERSION < cutVer)
   {
      cutVer = CURRVERSION;
   }

   if (BASEVERSION > cutVer)
   {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
   }

   // The nested record goes first, then iCount, iUnitPrice and iTime as 32-bit integers; any
   // failure returns at once and leaves a partly written buffer behind.
   _error_code = stItemPos.pack(ref destBuf, cutVer);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = destBuf.writeInt32(iCount);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = destBuf.writeInt32(iUnitPrice);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = destBuf.writeInt32(iTime);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   return _error_code;
}

/// <summary>
/// Unlike the pack wrapper, this one sets usedSize even when unpacking fails, so the caller can see
/// how many bytes were consumed before the error.
/// </summary>
public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
	TdrError.ErrorType _error_code =  TdrError.ErrorType.TDR_NO_ERROR;

   if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
   {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }
   TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
   _error_code = unpack(ref srcBuf, cutVer);
   usedSize = srcBuf.getUsedSize();

	return _error_code;
}

/// <summary>
/// Reads fields in the same order pack wrote them; fields read before a failure keep their new
/// values and the rest keep their old ones.
/// </summary>
public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
{
	TdrError.ErrorType _error_code =  TdrError.ErrorType.TDR_NO_ERROR;

   if (0 == cutVer || CURRVERSION < cutVer)
   {
      cutVer = CURRVERSION;
   }

   if (BASEVERSION > cutVer)
   {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
   }

   _error_code = stItemPos.unpack(ref srcBuf, cutVer);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readInt32(ref iCount);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readInt32(ref iUnitPrice);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readInt32(ref iTime);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

	return _error_code;
}

/// <summary>
/// Same validation and usedSize behaviour as the unpack wrapper, but it routes through load instead
/// of unpack.
/// </summary>
public TdrError.ErrorType load(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
{
   TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

   if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
   {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }
   TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
   _error_code = load(ref srcBuf, cutVer);
   usedSize = srcBuf.getUsedSize();

   return _error_code;
}

public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
{
   // disableEndian is called on the caller's buffer before any read, and because srcBuf is passed
   // by ref that mode stays set after return, including for the nested ItemPos.load that follows.
   srcBuf.disableEndian();
	TdrError.ErrorType _error_code =  TdrError.ErrorType.TDR_NO_ERROR;

   if (0 == cutVer || CURRVERSION < cutVer)
   {
      cutVer = CURRVERSION;
   }

   if (BASEVERSION > cutVer)
   {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
   }

   // Nested record read with load rather than unpack, so the whole structure goes through the load
   // path of each type.
   _error_code = stItemPos.load(ref srcBuf, cutVer);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readInt32(ref iCount);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readInt32(ref iUnitPrice);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readInt32(ref iTime);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

	return _error_code;
}

/// <summary>
/// Builds a fresh TdrVisualBuf and returns its text even if visualize stops early, so a partial
/// dump is still handed back on error.
/// </summary>
public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
{
   TdrVisualBuf visualBuf = new TdrVisualBuf();
   TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
   buffer = visualBuf.getVisualBuf();

   return iRet;
}

public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
{
   TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

   // The trailing true prints the nested record's name as a header line before its own fields.
   _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stItemPos]", true);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   // A negative indent is passed to the nested record unchanged, while a non-negative one is
   // increased by one; for example, indent 0 dumps ItemPos fields at level 1, and indent -1 keeps
   // them at -1.
   if (0 > indent)
   {
      _error_code = stItemPos.visualize(ref destBuf, indent, separator);
   }
   else
   {
      _error_code = stItemPos.visualize(ref destBuf, indent + 1, separator);
   }

   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   // Each integer is formatted with "{0:d}", a plain decimal value after the bracketed field name.
   _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", iCount);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnitPrice]", "{0:d}", iUnitPrice);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTime]", "{0:d}", iTime);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   return _error_code;
}

/// <summary>
/// Checks only the array length and size against the array before delegating; it reads nothing
/// itself.
/// </summary>
public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
{
   if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
   {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }

   TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
   TdrError.ErrorType _error_code = getSizeInfo(srcBuf, ref sizeInfo);

   return _error_code;
}

public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
{
   // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never written and callers can't
   // learn a message length from this type.
   return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
}

/// <summary>
/// Response holding one unsigned byte; its packed form is a single byte, with the same wrappers,
/// version handling and size-info stub as the request above.
/// </summary>
public class CSResAddConsignmentItem : IPackable,IUnpackable,tsf4g_csharp_interface
{
 /// <summary>
 /// The only serialized field; pack writes it with writeUInt8 and both unpack and load read it back
 /// with readUInt8.
 /// </summary>
 public byte bResult;
public CSResAddConsignmentItem()
{
}
public static readonly uint BASEVERSION = 1;
public static readonly uint CURRVERSION = 1;
public TdrError.ErrorType construct()
{
   TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

  return _error_code;
}

public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
   TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

   if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
   {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }
   TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
   _error_code = pack(ref destBuf, cutVer);
   if (TdrError.ErrorType.TDR_NO_ERROR == _error_code)
   {
      buffer = destBuf.getBeginPtr();
      usedSize = destBuf.getUsedSize();
   }

   return _error_code;
}

/// <summary>
/// After normalizing cutVer to 1, exactly one byte is written; a failure from writeUInt8, for
/// example a full buffer, is passed straight back.
/// </summary>
public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
{
   TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

   if (0 == cutVer || CURRVERSION < cutVer)
   {
      cutVer = CURRVERSION;
   }

   if (BASEVERSION > cutVer)
   {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
   }

   _error_code = destBuf.writeUInt8(bResult);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   return _error_code;
}

public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
	TdrError.ErrorType _error_code =  TdrError.ErrorType.TDR_NO_ERROR;

   if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
   {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }
   TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
   _error_code = unpack(ref srcBuf, cutVer);
   usedSize = srcBuf.getUsedSize();

	return _error_code;
}

public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
{
	TdrError.ErrorType _error_code =  TdrError.ErrorType.TDR_NO_ERROR;

   if (0 == cutVer || CURRVERSION < cutVer)
   {
      cutVer = CURRVERSION;
   }

   if (BASEVERSION > cutVer)
   {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
   }

   // Reads the single byte; on failure bResult keeps its previous value.
   _error_code = srcBuf.readUInt8(ref bResult);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

	return _error_code;
}

public TdrError.ErrorType load(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
{
   TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

   if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
   {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }
   TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
   _error_code = load(ref srcBuf, cutVer);
   usedSize = srcBuf.getUsedSize();

   return _error_code;
}

public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
{
   // Sets the buffer's endian mode before reading even though only one byte follows, so the
   // caller's srcBuf is left in that mode.
   srcBuf.disableEndian();
	TdrError.ErrorType _error_code =  TdrError.ErrorType.TDR_NO_ERROR;

   if (0 == cutVer || CURRVERSION < cutVer)
   {
      cutVer = CURRVERSION;
   }

   if (BASEVERSION > cutVer)
   {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
   }

   _error_code = srcBuf.readUInt8(ref bResult);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

	return _error_code;
}

public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
{
   TdrVisualBuf visualBuf = new TdrVisualBuf();
   TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
   buffer = visualBuf.getVisualBuf();

   return iRet;
}

public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
{
   TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

   // The response dumps as one line, bResult in decimal at the given indent.
   _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "{0:d}", bResult);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   return _error_code;
}

public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
{
   if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
   {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }

   TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
   TdrError.ErrorType _error_code = getSizeInfo(srcBuf, ref sizeInfo);

   return _error_code;
}

/// <summary>
/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without writing sizeInfo.
/// </summary>
public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
{
   return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
}

/// <summary>
/// Filter request made of single bytes and 32-bit integers with no nested records, so its packed
/// length is fixed at 18 bytes if writeUInt8 and writeInt32 emit 1 and 4 bytes.
/// </summary>
public class CSReqFilterConsignmentList : IPackable,IUnpackable,tsf4g_csharp_interface
{
 public byte bCategoryID;
 /// <summary>
 /// Declared int and serialized with writeInt32/readInt32, so it takes four bytes between
 /// bCategoryID and bColor; changing its type means changing the pack, unpack and load calls
 /// together.
 /// </summary>
 public int bSubCateID;
 public byte bColor;
 public byte bQuality;
 public int iStartLevel;
 public int iEndLevel;
 public byte bPageNO;
 public byte bSortColumn;
 public byte bSortType;
public CSReqFilterConsignmentList()
{
}
public static readonly uint BASEVERSION = 1;
public static readonly uint CURRVERSION = 1;
public TdrError.ErrorType construct()
{
   TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

  return _error_code;
}

public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
   TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

   if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
   {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }
   TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
   _error_code = pack(ref destBuf, cutVer);
   if (TdrError.ErrorType.TDR_NO_ERROR == _error_code)
   {
      buffer = destBuf.getBeginPtr();
      usedSize = destBuf.getUsedSize();
   }

   return _error_code;
}

/// <summary>
/// Offsets as written: bCategoryID 0, bSubCateID 1-4, bColor 5, bQuality 6, iStartLevel 7-10,
/// iEndLevel 11-14, bPageNO 15, bSortColumn 16, bSortType 17, which gives 18 bytes.
/// </summary>
public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
{
   TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

   if (0 == cutVer || CURRVERSION < cutVer)
   {
      cutVer = CURRVERSION;
   }

   if (BASEVERSION > cutVer)
   {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
   }

   _error_code = destBuf.writeUInt8(bCategoryID);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = destBuf.writeInt32(bSubCateID);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = destBuf.writeUInt8(bColor);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = destBuf.writeUInt8(bQuality);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = destBuf.writeInt32(iStartLevel);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = destBuf.writeInt32(iEndLevel);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = destBuf.writeUInt8(bPageNO);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = destBuf.writeUInt8(bSortColumn);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = destBuf.writeUInt8(bSortType);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   return _error_code;
}

public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
	TdrError.ErrorType _error_code =  TdrError.ErrorType.TDR_NO_ERROR;

   if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
   {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }
   TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
   _error_code = unpack(ref srcBuf, cutVer);
   usedSize = srcBuf.getUsedSize();

	return _error_code;
}

/// <summary>
/// Mirrors pack field for field; stopping at a failure leaves the later fields with whatever values
/// they held before the call.
/// </summary>
public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
{
	TdrError.ErrorType _error_code =  TdrError.ErrorType.TDR_NO_ERROR;

   if (0 == cutVer || CURRVERSION < cutVer)
   {
      cutVer = CURRVERSION;
   }

   if (BASEVERSION > cutVer)
   {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
   }

   _error_code = srcBuf.readUInt8(ref bCategoryID);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readInt32(ref bSubCateID);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readUInt8(ref bColor);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readUInt8(ref bQuality);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readInt32(ref iStartLevel);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readInt32(ref iEndLevel);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readUInt8(ref bPageNO);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readUInt8(ref bSortColumn);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readUInt8(ref bSortType);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

	return _error_code;
}

public TdrError.ErrorType load(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
{
   TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

   if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
   {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }
   TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
   _error_code = load(ref srcBuf, cutVer);
   usedSize = srcBuf.getUsedSize();

   return _error_code;
}

public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
{
   // Same field order as unpack, preceded by disableEndian on the caller's buffer.
   srcBuf.disableEndian();
	TdrError.ErrorType _error_code =  TdrError.ErrorType.TDR_NO_ERROR;

   if (0 == cutVer || CURRVERSION < cutVer)
   {
      cutVer = CURRVERSION;
   }

   if (BASEVERSION > cutVer)
   {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
   }

   _error_code = srcBuf.readUInt8(ref bCategoryID);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readInt32(ref bSubCateID);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readUInt8(ref bColor);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readUInt8(ref bQuality);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readInt32(ref iStartLevel);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readInt32(ref iEndLevel);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readUInt8(ref bPageNO);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readUInt8(ref bSortColumn);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readUInt8(ref bSortType);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

	return _error_code;
}

public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
{
   TdrVisualBuf visualBuf = new TdrVisualBuf();
   TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
   buffer = visualBuf.getVisualBuf();

   return iRet;
}

/// <summary>
/// Every field is printed at the same indent because none is nested, in the same order as the wire
/// layout.
/// </summary>
public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
{
   TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

   _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCategoryID]", "{0:d}", bCategoryID);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSubCateID]", "{0:d}", bSubCateID);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bColor]", "{0:d}", bColor);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bQuality]", "{0:d}", bQuality);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartLevel]", "{0:d}", iStartLevel);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndLevel]", "{0:d}", iEndLevel);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPageNO]", "{0:d}", bPageNO);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSortColumn]", "{0:d}", bSortColumn);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSortType]", "{0:d}", bSortType);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   return _error_code;
}

/// <summary>
/// Validates the array the same way as the other classes, then always ends in the size-info stub
/// below.
/// </summary>
public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
{
   if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
   {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }

   TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
   TdrError.ErrorType _error_code = getSizeInfo(srcBuf, ref sizeInfo);

   return _error_code;
}

/// <summary>
/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
/// </summary>
public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
{
   return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
}

/// <summary>
/// Paged list response: three header bytes followed by up to five item records, where bItemNum
/// decides how many records pack, unpack and visualize handle, while load always reads five.
/// </summary>
public class CSResFilterConsignmentList : IPackable,IUnpackable,tsf4g_csharp_interface
{
 public byte bTotalPage;
 public byte bPageNO;
 /// <summary>
 /// Count of meaningful entries in astItemList; pack and unpack reject values above 5 with
 /// TDR_ERR_REFER_SURPASS_COUNT.
 /// </summary>
 public byte bItemNum;
 /// <summary>
 /// Fixed-capacity array of five entries, filled by the constructor so every slot holds an object
 /// before any pack or unpack.
 /// </summary>
 public ClientConsignmentItemInfo[] astItemList = new ClientConsignmentItemInfo[5];
public CSResFilterConsignmentList()
{
  // Pre-filling every slot means pack can call astItemList[i].pack without null checks as long as
  // the array is not replaced.
  for (int i = 0; i < 5; i++)
  {
     astItemList[i] = new ClientConsignmentItemInfo();
  }
}
public static readonly uint BASEVERSION = 1;
public static readonly uint CURRVERSION = 1;
public TdrError.ErrorType construct()
{
   TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

  return _error_code;
}

public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
   TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

   if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
   {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }
   TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
   _error_code = pack(ref destBuf, cutVer);
   if (TdrError.ErrorType.TDR_NO_ERROR == _error_code)
   {
      buffer = destBuf.getBeginPtr();
      usedSize = destBuf.getUsedSize();
   }

   return _error_code;
}

public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
{
   TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

   if (0 == cutVer || CURRVERSION < cutVer)
   {
      cutVer = CURRVERSION;
   }

   if (BASEVERSION > cutVer)
   {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
   }

   _error_code = destBuf.writeUInt8(bTotalPage);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = destBuf.writeUInt8(bPageNO);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   // The count byte is written before the bound checks, so a rejected count still leaves three
   // header bytes in destBuf, although the byte[] wrapper then reports failure and leaves usedSize
   // unchanged.
   _error_code = destBuf.writeUInt8(bItemNum);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

	// For example, bItemNum 6 returns TDR_ERR_REFER_SURPASS_COUNT and no item records are written.
	if (5 < bItemNum)
	{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	}

	// If a caller has replaced astItemList with a shorter array, for example length 2 with
	// bItemNum 3, pack fails with TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing past the end.
	if (astItemList.Length < bItemNum)
	{
		return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
	}

	// Only the first bItemNum entries are written; with bItemNum 2 the message is 3 header bytes
	// plus two item records, and slots 2 to 4 are ignored.
	for (int i=0; i<bItemNum; ++i)
	{
      _error_code = astItemList[i].pack(ref destBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
      {
         return _error_code;
      }

	}

   return _error_code;
}

public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
	TdrError.ErrorType _error_code =  TdrError.ErrorType.TDR_NO_ERROR;

   if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
   {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }
   TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
   _error_code = unpack(ref srcBuf, cutVer);
   usedSize = srcBuf.getUsedSize();

	return _error_code;
}

public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
{
	TdrError.ErrorType _error_code =  TdrError.ErrorType.TDR_NO_ERROR;

   if (0 == cutVer || CURRVERSION < cutVer)
   {
      cutVer = CURRVERSION;
   }

   if (BASEVERSION > cutVer)
   {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
   }

   _error_code = srcBuf.readUInt8(ref bTotalPage);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readUInt8(ref bPageNO);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readUInt8(ref bItemNum);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

	// The count is checked right after it is read, so a value above 5 from the wire stops decoding
	// before any item is read.
	if (5 < bItemNum)
	{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	}

	// The array is only grown, never shrunk; with the default length 5 and the cap of 5 above,
	// this branch runs only if a caller swapped in a shorter array.
	if (astItemList.Length < bItemNum)
	{
		astItemList = new ClientConsignmentItemInfo[bItemNum];
		for (int j=0; j < bItemNum; j++)
		{
			astItemList[j]=new ClientConsignmentItemInfo();
		}
	}

	// Reads exactly bItemNum records; entries past that index keep whatever they held before, so
	// readers must stop at bItemNum.
	for (int i=0; i<bItemNum; ++i)
	{
      _error_code = astItemList[i].unpack(ref srcBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
      {
         return _error_code;
      }

	}

	return _error_code;
}

public TdrError.ErrorType load(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
{
   TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

   if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
   {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }
   TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
   _error_code = load(ref srcBuf, cutVer);
   usedSize = srcBuf.getUsedSize();

   return _error_code;
}

public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
{
   srcBuf.disableEndian();
	TdrError.ErrorType _error_code =  TdrError.ErrorType.TDR_NO_ERROR;

   if (0 == cutVer || CURRVERSION < cutVer)
   {
      cutVer = CURRVERSION;
   }

   if (BASEVERSION > cutVer)
   {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
   }

   _error_code = srcBuf.readUInt8(ref bTotalPage);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readUInt8(ref bPageNO);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = srcBuf.readUInt8(ref bItemNum);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

	// load ignores bItemNum when sizing the array and ensures at least five slots, reallocating
	// all of them if a shorter array was assigned.
	if (astItemList.Length < 5)
	{
		astItemList = new ClientConsignmentItemInfo[5];
		for (int j=0; j < 5; j++)
		{
			astItemList[j]=new ClientConsignmentItemInfo();
		}
	}

	// Always reads five item records whatever bItemNum says; for example, with bItemNum 2 the
	// buffer must still hold five full ClientConsignmentItemInfo records or load fails partway
	// through.
	for (int i=0; i<5; ++i)
	{
      _error_code = astItemList[i].load(ref srcBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
      {
         return _error_code;
      }

	}

	return _error_code;
}

public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
{
   TdrVisualBuf visualBuf = new TdrVisualBuf();
   TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
   buffer = visualBuf.getVisualBuf();

   return iRet;
}

public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
{
   TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

   _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTotalPage]", "{0:d}", bTotalPage);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPageNO]", "{0:d}", bPageNO);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

   _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bItemNum]", "{0:d}", bItemNum);
   if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
   {
      return _error_code;
   }

	// Rejects a count above 5 only after the three header lines are printed, so the returned text
	// still holds those lines.
	if (5 < bItemNum)
	{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	}

	for (int i=0; i < bItemNum; i++)
	{
		// Null slots are skipped silently rather than failing, so a dump of a partly filled array
		// still succeeds.
		if (null == astItemList[i])
		{
			continue;
		}

      // Prints the array name with the index i as a header line, and true marks the start of that
      // element's nested block.
      _error_code  = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItemList]", i, true);
      if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
      {
         return _error_code;
      }

      // Same indent rule as the other nested dumps: negative stays unchanged, non-negative goes
      // one level deeper for each element.
      if (0 > indent)
      {
         _error_code = astItemList[i].visualize(ref destBuf, indent, separator);
      }
      else
      {
         _error_code = astItemList[i].visualize(ref destBuf, indent + 1, separator);
      }

      if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
      {
         return _error_code;
      }
	}

	return _error_code;
}

public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
{
   if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
   {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }

   TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
   TdrError.ErrorType _error_code = getSizeInfo(srcBuf, ref sizeInfo);

   return _error_code;
}

/// <summary>
/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so even with a variable item count the length has
/// to come from usedSize after packing or unpacking.
/// </summary>
public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
{
   return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
}

}
