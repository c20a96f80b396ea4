/*
 * Defines four wire messages: a history request, a history response made of two record lists, one
 * attacked-history record, and an invade command. Each message can encode itself into a TDR write
 * buffer, decode itself from a read buffer in two layouts, and print itself as text. Every class
 * follows the same path: a byte[] overload checks the array, wraps it in TdrWriteBuf or
 * TdrReadBuf, and calls the buffer overload, which normalizes cutVer and then handles fields
 * strictly in declaration order. unpack reads the compact layout that pack writes, which has a
 * length-prefixed string and only the counted array entries. load reads a fixed-width layout with
 * full string slots and all 64 array slots. CSResNanManHistory nests the record classes and calls
 * their methods on the same buffer, so offsets carry across records.
 */
using System;

namespace net
{
  /// <summary>
  /// One attacked-history entry. The compact layout is Time, then a 4-byte length, then the
  /// LeaderKing bytes and a terminating zero, then Kill, Armerit, Treasure, Musician and SrcWorld
  /// as 4-byte integers. A 3-character name packs to 4+4+4+20 = 32 bytes. Under load the name fills
  /// a fixed 48-byte slot with no length, so the record is 4+48+20 = 72 bytes.
  /// </summary>
  public class NanManAttackedHistoryRecord : IPackable, IUnpackable, tsf4g_csharp_interface
  {
    /// <summary>
    /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; with both at
    /// 1, every cutVer normalizes to 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// Capacity of LeaderKing in bytes, including the terminating zero, so pack accepts names of at
    /// most 47 characters. unpack rejects a longer length prefix, and load reads exactly this many
    /// bytes.
    /// </summary>
    public static readonly uint LENGTH_LeaderKing = 48;
    public static readonly uint CURRVERSION = 1;
    public Int32 Time;
    /// <summary>
    /// unpack replaces this array only when the incoming length exceeds its current size, and load
    /// reallocates it to 48 when it is shorter.
    /// </summary>
    public byte[] LeaderKing;
    public Int32 Kill;
    public Int32 Armerit;
    public Int32 Treasure;
    public Int32 Musician;
    public Int32 SrcWorld;

    public NanManAttackedHistoryRecord()
    {
      // Allocated at full capacity, so unpack and load normally reuse it instead of allocating.
      LeaderKing = new byte[48];
    }

    /// <summary>
    /// There are no fields to initialize, so this always reports success.
    /// </summary>
    public TdrError.ErrorType construct()
    {
      TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
      return iRet;
    }

    /// <summary>
    /// Wraps the caller's array in a TdrWriteBuf limited to size bytes and packs into it. buffer
    /// and usedSize are written back only on success, so after a failure usedSize keeps the
    /// caller's value. A null or empty array, or a size larger than the array, fails before
    /// anything is written.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size,ref int usedSize,uint cutVer)
    {
      if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
      TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
      {
         buffer = destBuf.getBeginPtr();
         usedSize = destBuf.getUsedSize();
      }
      return iRet;
    }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      // cutVer 0 means current, and any value above CURRVERSION is clamped down; for example,
      // cutVer 7 becomes 1.
      if (0 == cutVer || CURRVERSION < cutVer)
      {
          cutVer = CURRVERSION;
      }

      // Rejects a cutVer older than the first version of the layout; with both constants at 1,
      // normalization already yields 1, so this check passes.
      if (BASEVERSION > cutVer)
      {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

    
      // Every write returns a nonzero code on failure, and the method stops at the first one,
      // leaving the later fields unwritten.
      iRet = destBuf.writeInt32(Time);
      if (!(0 == iRet))
      {      
         return iRet;
      }

     // Remembers where the 4-byte length prefix goes and reserves room for it, because the packed
     // string length is known only after writing; the prefix is filled in once the string and its
     // terminator are written.
     int TimeLenPos = destBuf.getUsedSize();
     iRet = destBuf.reserve(4);
     if (!(0 == iRet))
     {
          return iRet;
     }
     // Holds the offset where the string bytes begin; after writing, subtraction turns it into the
     // byte count.
     int iLeaderKingRealPackLen = destBuf.getUsedSize();
     int iLeaderKingLen = TdrTypeUtil.cstrlen(LeaderKing);
     // A length of 48 or more leaves no room for the terminator within the 48-byte capacity, so
     // the pack fails; 47 is the longest name accepted.
     if (iLeaderKingLen >= 48)
     {
           return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
     }
     // Writes exactly iLeaderKingLen bytes, then an explicit zero byte, so the packed string ends
     // with one terminator whatever follows it in the array.
     iRet = destBuf.writeCString(LeaderKing, iLeaderKingLen);
     if (!(0 == iRet))
     {
        return iRet;
     }
     iRet =  destBuf.writeUInt8((byte)('\0'));
     if (!(0 == iRet))
     {
          return iRet;
     }
     // Example: the name abc writes 3 bytes plus the zero, giving 4, which is stored at
     // TimeLenPos; unpack checks this same value against cstrlen plus one.
     iLeaderKingRealPackLen = destBuf.getUsedSize() - iLeaderKingRealPackLen;
     // The positional overload patches the reserved slot without moving the write position, so
     // Kill follows the string directly.
     iRet = destBuf.writeUInt32((uint)iLeaderKingRealPackLen,TimeLenPos);
     if (!(0 == iRet))
     {      
        return iRet;
     }

      // The remaining integers are written in the fixed order that unpack and load read them;
      // reordering any of them breaks both decoders.
      iRet = destBuf.writeInt32(Kill);
      if (!(0 == iRet))
      {      
         return iRet;
      }

      iRet = destBuf.writeInt32(Armerit);
      if (!(0 == iRet))
      {      
         return iRet;
      }

      iRet = destBuf.writeInt32(Treasure);
      if (!(0 == iRet))
      {      
         return iRet;
      }

      iRet = destBuf.writeInt32(Musician);
      if (!(0 == iRet))
      {      
         return iRet;
      }

      iRet = destBuf.writeInt32(SrcWorld);
      if (!(0 == iRet))
      {      
         return iRet;
      }

      return iRet;
    }
    /// <summary>
    /// Unlike pack, usedSize is assigned even when decoding fails, which tells the caller how far
    /// reading got.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size,ref int usedSize,uint cutVer)
    {
      if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }
    /// <summary>
    /// Decodes the compact layout written by pack, checking the string's length prefix against the
    /// remaining bytes, the 48-byte capacity and the terminator position.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      if (0 == cutVer || CURRVERSION < cutVer)
      {
          cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

          // Fields are read in pack order, and a failed read returns at once, leaving earlier
          // fields updated and later ones holding their previous values.
          iRet = srcBuf.readInt32(ref Time);
          if (!(0 == iRet))
          {      
              return iRet;
          }

    uint iLeaderKingRealPackLen = 0;
    // Reads the length prefix that pack filled in; it counts the string bytes including the
    // terminator.
    iRet = srcBuf.readUInt32(ref iLeaderKingRealPackLen);
    if (!(0 == iRet))
    {      
          return iRet;
    }

    // Refuses a prefix larger than the unread bytes before any allocation or string read takes
    // place.
    if (iLeaderKingRealPackLen > srcBuf.getLeftSize())
    {
        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
    }
    // Grows LeaderKing to exactly the prefix length when the current array is too small, but never
    // beyond LENGTH_LeaderKing; a prefix of 49 or more fails.
    if (iLeaderKingRealPackLen > LeaderKing.GetLength(0))
    {
      if (iLeaderKingRealPackLen <= LENGTH_LeaderKing)
      {
        LeaderKing = new byte[iLeaderKingRealPackLen];
      }
      else
     {
         return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
     }
    }
    // A zero length is rejected, because a packed string pack produces has at least its
    // terminator.
    if (1 > iLeaderKingRealPackLen)
    {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
    }
    iRet = srcBuf.readCString(ref LeaderKing,(int)iLeaderKingRealPackLen);
    if (!(0 == iRet))
    {
          return iRet;
    }
    // The last byte read must be the zero that pack writes; for example, prefix 4 for abc requires
    // LeaderKing[3] to be zero.
    if ('\0' != LeaderKing[iLeaderKingRealPackLen - 1])
    {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }
    // cstrlen plus one must equal the prefix, so the string may not end earlier than the
    // terminator position the prefix implies.
    int iLeaderKingSLen = TdrTypeUtil.cstrlen(LeaderKing) + 1;
    if (iLeaderKingRealPackLen != iLeaderKingSLen)
    {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }
      iRet = srcBuf.readInt32(ref Kill);
      if (!(0 == iRet))
      {      
         return iRet;
      }

      iRet = srcBuf.readInt32(ref Armerit);
      if (!(0 == iRet))
      {      
         return iRet;
      }

      iRet = srcBuf.readInt32(ref Treasure);
      if (!(0 == iRet))
      {      
         return iRet;
      }

      iRet = srcBuf.readInt32(ref Musician);
      if (!(0 == iRet))
      {      
         return iRet;
      }

      iRet = srcBuf.readInt32(ref SrcWorld);
      if (!(0 == iRet))
      {      
         return iRet;
      }

      return iRet;
    }


    /// <summary>
    /// Wraps the array the same way as unpack but decodes the fixed-width layout; usedSize is set
    /// on both success and failure.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize,uint cutVer)
    {
      if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }
    /// <summary>
    /// Decodes the fixed-width layout: Time, a full name slot, then the five integers, with no
    /// length prefix.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
      // Calls disableEndian on the read buffer before reading any field; the nested loads in
      // CSResNanManHistory call it again on the same buffer.
      srcBuf.disableEndian();
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      if (0 == cutVer || CURRVERSION < cutVer)
      {
          cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      iRet = srcBuf.readInt32(ref Time);
      if (!(0 == iRet))
      {      
         return iRet;
      }

    // The fixed layout always takes the full 48-byte slot whatever the name length, so Kill starts
    // 52 bytes after the record begins.
    uint iLeaderKingLoadCount = 48;
    // Reallocates at full capacity only if the array is shorter, so readCString has room for all
    // 48 bytes.
    if (LeaderKing.GetLength(0) < iLeaderKingLoadCount)
    {      
        LeaderKing = new byte[LENGTH_LeaderKing];
    }
    // Copies the 48 bytes as they are; unpack's terminator and length checks are not applied in
    // this layout.
    iRet = srcBuf.readCString(ref LeaderKing,(int)iLeaderKingLoadCount);
    if (!(0 == iRet))
    {      
          return iRet;
    }

      iRet = srcBuf.readInt32(ref Kill);
      if (!(0 == iRet))
      {      
         return iRet;
      }

      iRet = srcBuf.readInt32(ref Armerit);
      if (!(0 == iRet))
      {      
         return iRet;
      }

      iRet = srcBuf.readInt32(ref Treasure);
      if (!(0 == iRet))
      {      
         return iRet;
      }

      iRet = srcBuf.readInt32(ref Musician);
      if (!(0 == iRet))
      {      
         return iRet;
      }

      iRet = srcBuf.readInt32(ref SrcWorld);
      if (!(0 == iRet))
      {      
         return iRet;
      }
      return iRet;
    }


    /// <summary>
    /// Builds the text in a fresh TdrVisualBuf and returns it through buffer even when a field
    /// fails to print, so the string may be partial.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent,  char separator)
    {
      TdrVisualBuf destBuf = new TdrVisualBuf();
      TdrError.ErrorType iRet=visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,  char separator)
    {    
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


      // Each integer field is printed under its bracketed name in decimal, and printing stops at
      // the first error.
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[Time]", "{0:d}", Time);
      if (!(0 == iRet))
      {
        return iRet;
      }

    // LeaderKing goes to printString as the whole byte array, with no separate length.
    iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[LeaderKing]", LeaderKing);
    if (!(0 == iRet))
    {
        return iRet;
    }

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[Kill]", "{0:d}", Kill);
      if (!(0 == iRet))
      {
        return iRet;
      }

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[Armerit]", "{0:d}", Armerit);
      if (!(0 == iRet))
      {
        return iRet;
      }

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[Treasure]", "{0:d}", Treasure);
      if (!(0 == iRet))
      {
        return iRet;
      }

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[Musician]", "{0:d}", Musician);
      if (!(0 == iRet))
      {
        return iRet;
      }

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[SrcWorld]", "{0:d}", SrcWorld);
      if (!(0 == iRet))
      {
        return iRet;
      }
      return iRet;
    }

    /// <summary>
    /// Rejects an empty array or a size beyond it, then delegates to the overload below.
    /// </summary>
    public TdrError.ErrorType getSizeInfo( byte[] buffer, int size,ref uint sizeInfo )
    {
      if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
      return iRet;
    }

    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo, so
    /// callers cannot use it to find a message length.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
  }

  /// <summary>
  /// Request carrying a single RecordTime integer; pack, unpack and load each handle exactly 4
  /// bytes, so the compact and fixed layouts match.
  /// </summary>
  public class CSReqNanManHistory : IPackable, IUnpackable, tsf4g_csharp_interface
  {
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public Int32 RecordTime;

    public CSReqNanManHistory()
    {
    }

    public TdrError.ErrorType construct()
    {
      TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
      return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size,ref int usedSize,uint cutVer)
    {
      if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
      TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
      {
         buffer = destBuf.getBeginPtr();
         usedSize = destBuf.getUsedSize();
      }
      return iRet;
    }
    /// <summary>
    /// After the version check, cutVer has no further effect, because RecordTime is the only field.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      if (0 == cutVer || CURRVERSION < cutVer)
      {
          cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

    
      iRet = destBuf.writeInt32(RecordTime);
      if (!(0 == iRet))
      {      
         return iRet;
      }

      return iRet;
    }
    /// <summary>
    /// Decodes the 4-byte RecordTime; usedSize is reported even when the read fails.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size,ref int usedSize,uint cutVer)
    {
      if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      if (0 == cutVer || CURRVERSION < cutVer)
      {
          cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

          iRet = srcBuf.readInt32(ref RecordTime);
          if (!(0 == iRet))
          {      
              return iRet;
          }

      return iRet;
    }


    public TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize,uint cutVer)
    {
      if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
      // Differs from unpack only by the disableEndian call, because there is no string or array to
      // lay out differently.
      srcBuf.disableEndian();
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      if (0 == cutVer || CURRVERSION < cutVer)
      {
          cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      iRet = srcBuf.readInt32(ref RecordTime);
      if (!(0 == iRet))
      {      
         return iRet;
      }
      return iRet;
    }


    public TdrError.ErrorType visualize(ref string buffer, int indent,  char separator)
    {
      TdrVisualBuf destBuf = new TdrVisualBuf();
      TdrError.ErrorType iRet=visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return iRet;
    }

    /// <summary>
    /// Prints RecordTime in decimal under its bracketed name.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,  char separator)
    {    
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[RecordTime]", "{0:d}", RecordTime);
      if (!(0 == iRet))
      {
        return iRet;
      }
      return iRet;
    }

    public TdrError.ErrorType getSizeInfo( byte[] buffer, int size,ref uint sizeInfo )
    {
      if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
      return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
  }

  /// <summary>
  /// Response listing up to 64 attack records and up to 64 attacked records, each list preceded by
  /// its count. The compact form is AttackCount, that many attack-record encodings, AttackedCount,
  /// then that many attacked-record encodings. The fixed form read by load always holds 64 entries
  /// per list, whatever the counts say.
  /// </summary>
  public class CSResNanManHistory : IPackable, IUnpackable, tsf4g_csharp_interface
  {
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Number of meaningful entries at the front of AttackList; pack, unpack and visualize require
    /// it to be between 0 and 64.
    /// </summary>
    public Int32 AttackCount;
    public NanManAttackHistoryRecord[] AttackList;
    public Int32 AttackedCount;
    public NanManAttackedHistoryRecord[] AttackedList;

    /// <summary>
    /// Fills both lists with 64 live objects, so pack and visualize can index any counted slot and
    /// load can read into every slot without allocating.
    /// </summary>
    public CSResNanManHistory()
    {
      AttackList = new NanManAttackHistoryRecord[64];
              for (int i = 0; i < 64; ++i)
              {
                AttackList[i] = new NanManAttackHistoryRecord();
              }
      AttackedList = new NanManAttackedHistoryRecord[64];
              for (int i = 0; i < 64; ++i)
              {
                AttackedList[i] = new NanManAttackedHistoryRecord();
              }
    }

    public TdrError.ErrorType construct()
    {
      TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
      return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size,ref int usedSize,uint cutVer)
    {
      if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
      TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
      {
         buffer = destBuf.getBeginPtr();
         usedSize = destBuf.getUsedSize();
      }
      return iRet;
    }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      if (0 == cutVer || CURRVERSION < cutVer)
      {
          cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

    
      // The count is written before it is validated, so if a check below fails those 4 bytes are
      // already in destBuf, though the byte[] wrapper then leaves usedSize unchanged.
      iRet = destBuf.writeInt32(AttackCount);
      if (!(0 == iRet))
      {      
         return iRet;
      }

     // Negative counts and counts above 64 are rejected with distinct errors; for example,
     // AttackCount 65 returns TDR_ERR_REFER_SURPASS_COUNT.
     if (0 > AttackCount)
     {
         return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
     }

     if (64 < AttackCount)
     {
         return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
     }

     // A count of 10 with a 5-element list returns TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing
     // past the end.
     if (AttackList.Length < AttackCount)
     {
        return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
     }
     // Only the first AttackCount entries are packed, each appended directly after the previous
     // one in the same buffer; entries beyond the count are ignored.
     for (int i = 0; i < AttackCount; ++i)
     {
         iRet = AttackList[i].pack(ref destBuf, cutVer);
         if (!(0 == iRet))
         {
           return iRet;
         }
     }

      // The attacked list follows the attack list immediately, so its count's offset depends on
      // the sizes of all attack records packed before it.
      iRet = destBuf.writeInt32(AttackedCount);
      if (!(0 == iRet))
      {      
         return iRet;
      }

     if (0 > AttackedCount)
     {
         return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
     }

     if (64 < AttackedCount)
     {
         return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
     }

     if (AttackedList.Length < AttackedCount)
     {
        return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
     }
     // Each attacked record packs with the same normalized cutVer, and its compact encoding
     // includes its own string length prefix.
     for (int i = 0; i < AttackedCount; ++i)
     {
         iRet = AttackedList[i].pack(ref destBuf, cutVer);
         if (!(0 == iRet))
         {
           return iRet;
         }
     }

      return iRet;
    }
    public TdrError.ErrorType unpack(ref byte[] buffer, int size,ref int usedSize,uint cutVer)
    {
      if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      if (0 == cutVer || CURRVERSION < cutVer)
      {
          cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

          // The count is validated right after reading it, with the same bounds as pack, before
          // any entry is read or allocated.
          iRet = srcBuf.readInt32(ref AttackCount);
          if (!(0 == iRet))
          {      
              return iRet;
          }

     if (0 > AttackCount)
     {
         return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
     }

     if (64 < AttackCount)
     {
         return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
     }

     // If the current array is shorter than the count, it is replaced with exactly AttackCount
     // fresh records; a longer array is reused, and slots past the count keep their old contents.
     if (AttackList.Length < AttackCount)
     {
        AttackList = new NanManAttackHistoryRecord[AttackCount];
              for (int i = 0; i < AttackCount; ++i)
              {
                AttackList[i] = new NanManAttackHistoryRecord();
              }
     }
     // Entries are decoded in place into the existing objects, so a failure partway leaves the
     // earlier entries updated.
     for (int i = 0; i < AttackCount; ++i)
     {
         iRet = AttackList[i].unpack(ref srcBuf, cutVer);
         if (!(0 == iRet))
         {
           return iRet;
         }
     }

          iRet = srcBuf.readInt32(ref AttackedCount);
          if (!(0 == iRet))
          {      
              return iRet;
          }

     if (0 > AttackedCount)
     {
         return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
     }

     if (64 < AttackedCount)
     {
         return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
     }

     // Follows the same growth rule as AttackList; with the constructor's 64 slots this applies
     // only when the array has been replaced by a shorter one.
     if (AttackedList.Length < AttackedCount)
     {
        AttackedList = new NanManAttackedHistoryRecord[AttackedCount];
              for (int i = 0; i < AttackedCount; ++i)
              {
                AttackedList[i] = new NanManAttackedHistoryRecord();
              }
     }
     // Each attacked record consumes its own length-prefixed string, so the offset of the next
     // record depends on that prefix.
     for (int i = 0; i < AttackedCount; ++i)
     {
         iRet = AttackedList[i].unpack(ref srcBuf, cutVer);
         if (!(0 == iRet))
         {
           return iRet;
         }
     }

      return iRet;
    }


    public TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize,uint cutVer)
    {
      if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
      srcBuf.disableEndian();
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      if (0 == cutVer || CURRVERSION < cutVer)
      {
          cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      // AttackCount is stored as read and not range-checked here, because the fixed layout reads
      // all 64 slots regardless.
      iRet = srcBuf.readInt32(ref AttackCount);
      if (!(0 == iRet))
      {      
         return iRet;
      }

    // Makes sure 64 slots exist, reallocating all of them if the array is shorter, because the
    // loop below always reads 64 records.
    if (AttackList.Length < 64)
    {
        AttackList = new NanManAttackHistoryRecord[64];
              for (int i = 0; i < 64; ++i)
              {
                AttackList[i] = new NanManAttackHistoryRecord();
              }
   }
   // All 64 attack records are loaded in their fixed form, so AttackedCount always sits at the
   // same offset after them.
   for (int i = 0; i < 64; ++i)
   {      
       iRet = AttackList[i].load(ref srcBuf, cutVer);
       if (!(0 == iRet))
       {
        return iRet;
       }
   }

      iRet = srcBuf.readInt32(ref AttackedCount);
      if (!(0 == iRet))
      {      
         return iRet;
      }

    if (AttackedList.Length < 64)
    {
        AttackedList = new NanManAttackedHistoryRecord[64];
              for (int i = 0; i < 64; ++i)
              {
                AttackedList[i] = new NanManAttackedHistoryRecord();
              }
   }
   // For the attacked list, 64 fixed records of 72 bytes follow the count, so this block spans 4 +
   // 64*72 = 4612 bytes.
   for (int i = 0; i < 64; ++i)
   {      
       iRet = AttackedList[i].load(ref srcBuf, cutVer);
       if (!(0 == iRet))
       {
        return iRet;
       }
   }
      return iRet;
    }


    public TdrError.ErrorType visualize(ref string buffer, int indent,  char separator)
    {
      TdrVisualBuf destBuf = new TdrVisualBuf();
      TdrError.ErrorType iRet=visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,  char separator)
    {    
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


      // The count is printed before it is validated with pack's bounds, so an out-of-range count
      // still appears in the output before the error is returned.
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[AttackCount]", "{0:d}", AttackCount);
      if (!(0 == iRet))
      {
        return iRet;
      }

     if (0 > AttackCount)
     {
         return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
     }

     if (64 < AttackCount)
     {
         return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
     }
    for (int i = 0; i < AttackCount; ++i)
    {
      // Null slots are skipped, so the printed indices may have gaps.
      if (null == AttackList[i])
      {
          continue; 
      }
      // Prints a header for entry i before its nested fields.
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[AttackList]", i, true);
      if (!(0 == iRet))
      {
        return iRet;
      }
      // A negative indent is passed to nested records unchanged; otherwise children are indented
      // one level deeper than their header.
      if (0 > indent)
      {
        iRet = AttackList[i].visualize(ref destBuf, indent, separator);
      }
      else
      {
        iRet = AttackList[i].visualize(ref destBuf, indent + 1, separator);
      }
      if (!(0 == iRet))
      {
        return iRet;
      }
   }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[AttackedCount]", "{0:d}", AttackedCount);
      if (!(0 == iRet))
      {
        return iRet;
      }

     if (0 > AttackedCount)
     {
         return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
     }

     if (64 < AttackedCount)
     {
         return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
     }
    // Prints the attacked entries the same way, with the same null-skip and indent rule.
    for (int i = 0; i < AttackedCount; ++i)
    {
      if (null == AttackedList[i])
      {
          continue; 
      }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[AttackedList]", i, true);
      if (!(0 == iRet))
      {
        return iRet;
      }
      if (0 > indent)
      {
        iRet = AttackedList[i].visualize(ref destBuf, indent, separator);
      }
      else
      {
        iRet = AttackedList[i].visualize(ref destBuf, indent + 1, separator);
      }
      if (!(0 == iRet))
      {
        return iRet;
      }
   }
      return iRet;
    }

    public TdrError.ErrorType getSizeInfo( byte[] buffer, int size,ref uint sizeInfo )
    {
      if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
      return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
  }


  /// <summary>
  /// Request holding one byte, Reverse; every layout is that single byte.
  /// </summary>
  public class CSReqSendInvadeCommand : IPackable, IUnpackable, tsf4g_csharp_interface
  {
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public byte Reverse;

    public CSReqSendInvadeCommand()
    {
    }

    public TdrError.ErrorType construct()
    {
      TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
      return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size,ref int usedSize,uint cutVer)
    {
      if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
      TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
      {
         buffer = destBuf.getBeginPtr();
         usedSize = destBuf.getUsedSize();
      }
      return iRet;
    }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      if (0 == cutVer || CURRVERSION < cutVer)
      {
          cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

    
      // Written as one unsigned byte, so pack fills at most 1 byte of the buffer.
      iRet = destBuf.writeUInt8(Reverse);
      if (!(0 == iRet))
      {      
         return iRet;
      }

      return iRet;
    }
    public TdrError.ErrorType unpack(ref byte[] buffer, int size,ref int usedSize,uint cutVer)
    {
      if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      if (0 == cutVer || CURRVERSION < cutVer)
      {
          cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

          iRet = srcBuf.readUInt8(ref Reverse);
          if (!(0 == iRet))
          {      
              return iRet;
          }

      return iRet;
    }


    public TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize,uint cutVer)
    {
      if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
      srcBuf.disableEndian();
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      if (0 == cutVer || CURRVERSION < cutVer)
      {
          cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      iRet = srcBuf.readUInt8(ref Reverse);
      if (!(0 == iRet))
      {      
         return iRet;
      }
      return iRet;
    }


    public TdrError.ErrorType visualize(ref string buffer, int indent,  char separator)
    {
      TdrVisualBuf destBuf = new TdrVisualBuf();
      TdrError.ErrorType iRet=visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,  char separator)
    {    
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


      // Printed as two lowercase hex digits; for example, 10 becomes 0x0a.
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[Reverse]", "0x{0:x2}", Reverse);
      if (!(0 == iRet))
      {
        return iRet;
      }
      return iRet;
    }

    public TdrError.ErrorType getSizeInfo( byte[] buffer, int size,ref uint sizeInfo )
    {
      if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
      return iRet;
    }

    /// <summary>
    /// Like the other types, this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo
    /// untouched.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
  }

}
