/*
 * Defines five binary message classes and one constant holder for engagement, ring and mail
 * notices, serialized through the tsf4g TDR buffer library. Each message class works the same way.
 * The byte-array overloads of pack, unpack and load check the caller's array, wrap it in a
 * TdrWriteBuf or TdrReadBuf, and pass it to the buffer overloads. Those overloads clamp the cut
 * version, then write or read the public fields in a fixed order and stop at the first error.
 * visualize renders the fields as text through TdrBufUtil, and getSizeInfo reports that no size
 * field is set. The field order inside pack must match unpack and load exactly, because nothing in
 * the byte stream names the fields.
 */
using tsf4g_tdr_csharp;

namespace net
{
     //CSNotifyMailNum
public class CSNotifyMailNum: IPackable, IUnpackable, tsf4g_csharp_interface
{
   /// <summary>
   /// The constructor leaves iMailNum at 0, so packing a fresh instance writes a zero count.
   /// </summary>
   public CSNotifyMailNum()
  {
   }
   /// <summary>
   /// BASEVERSION and CURRVERSION bound the cut versions this class accepts; both are 1, so every
   /// version clamp below settles on 1.
   /// </summary>
   public static readonly uint BASEVERSION = 1;
   public static readonly uint CURRVERSION = 1;

   /// <summary>
   /// construct has no fields to set up and returns TDR_NO_ERROR without touching iMailNum, so it
   /// does not reset an instance that already holds unpacked data.
   /// </summary>
   public TdrError.ErrorType construct()
   {
       TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

       return ret;
   }

   
   /// <summary>
   /// size is the number of bytes the writer may use and must not exceed the array length; for
   /// example a 16-byte array with size 20 returns TDR_ERR_INVALID_BUFFER_PARAMETER before any
   /// writer is created.
   /// </summary>
   public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, 	uint cutVer)
   {
      if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

      TdrError.ErrorType iRet = pack ( ref destBuf , cutVer);
      // Only a successful pack updates buffer and usedSize; on failure usedSize keeps the caller's
      // value, so callers must check the returned code before using any bytes.
      if( iRet == TdrError.ErrorType.TDR_NO_ERROR )
      {
          buffer = destBuf.getBeginPtr();
          // usedSize becomes the writer's byte count, which is 4 here because iMailNum, an int32,
          // is the only field.
          usedSize = destBuf.getUsedSize();
      }

      return iRet;
   }

   public TdrError.ErrorType pack ( ref TdrWriteBuf destBuf, 	uint cutVer)
   {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

     // A cut version of 0 or one newer than CURRVERSION is treated as CURRVERSION; cutVer 0 or 7
     // both become 1, and cutVer 1 stays 1.
     if( cutVer == 0 || CURRVERSION < cutVer) {
     cutVer = CURRVERSION;
     }

     // With both constants at 1, the clamp above never leaves cutVer below BASEVERSION, so this
     // branch can only return if BASEVERSION is raised above CURRVERSION's clamp result.
     if( BASEVERSION > cutVer)
     {
         return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }

      
    //write iMailNum

    iRet = destBuf.writeInt32(this.iMailNum);
    // Any error from the writer is passed back unchanged, and no later step runs after it.
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }
 

      return iRet;
   }

   //field set;
   public int iMailNum;

   

   
   /// <summary>
   /// Reads one message from the first size bytes of buffer; it applies the same argument checks as
   /// pack.
   /// </summary>
   public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
   {
      if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

      TdrError.ErrorType iRet =  unpack ( ref srcBuf, cutVer);
      // usedSize is set even when the inner unpack fails, so on error it reflects how far the
      // reader got rather than a full message length.
      usedSize = srcBuf.getUsedSize();

      return iRet;
   }

   /// <summary>
   /// Reads the fields in exactly the order pack writes them; reordering either side would shift
   /// every following value.
   /// </summary>
   public TdrError.ErrorType unpack ( ref TdrReadBuf srcBuf ,uint cutVer)
   {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

     if( cutVer == 0 || CURRVERSION < cutVer) {
     cutVer = CURRVERSION;
     }

     if( BASEVERSION > cutVer)
     {
         return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }

      
    //read iMailNum

    iRet = srcBuf.readInt32(ref this.iMailNum);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }
 

      return iRet;
   }

   
   /// <summary>
   /// load shares unpack's argument checks and usedSize handling; the two differ only inside the
   /// buffer overload.
   /// </summary>
   public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
   {
      if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


      TdrError.ErrorType iRet =  load ( ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();

      return iRet;
   }

   public TdrError.ErrorType load ( ref TdrReadBuf srcBuf ,uint cutVer)
   {
      // disableEndian is called on the reader before any field is read, and it is the one step
      // that sets load apart from unpack; the reads that follow are the same.
      srcBuf.disableEndian();
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

     if( cutVer == 0 || CURRVERSION < cutVer) {
     cutVer = CURRVERSION;
     }

     if( BASEVERSION > cutVer)
     {
         return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }

      
    //read iMailNum

    iRet = srcBuf.readInt32(ref this.iMailNum);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }
 

      return iRet;
   }

   
   /// <summary>
   /// Fills a fresh TdrVisualBuf and copies its text into buffer even when printing fails, so on
   /// error buffer may hold a partial dump.
   /// </summary>
   public TdrError.ErrorType visualize (ref string buffer, int indent , char separator)
   {
      TdrVisualBuf destBuf = new TdrVisualBuf();

      TdrError.ErrorType iRet =   visualize  (ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();

      return iRet;
   }

   /// <summary>
   /// Each field is printed under its bracketed name with the {0:d} decimal format, using the
   /// caller's indent and separator, and printing stops at the first error.
   /// </summary>
   public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent , char separator)
   {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      //visualize this.iMailNum

   iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMailNum]", "{0:d}", this.iMailNum);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

      return iRet;
   }

   //get sizeinfo;
   public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
   {
      // After these length checks pass, the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO from
      // the overload below, and sizeInfo keeps whatever value the caller passed in.
      if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

      return iRet;
   }

   public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
   {
      // This message declares no size field, so the reader is not consulted and the error code is
      // fixed.
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
   }
}
//MACROS_MARRIAGE_CS_PROTO
public class MACROS_MARRIAGE_CS_PROTO
{
   /// <summary>
   /// Because these are const, their values are copied into any code compiled against them, so
   /// changing one means rebuilding that code too.
   /// </summary>
   public const int MAX_WEDDING_AWARD_ITEM_NUM = 6;
   public const int MAX_PROPOSE_PRESENT_CNT = 3;
   public const int MAX_MARRIAGE_WORDS_LEN = 128;
   public const int MAX_WISH_WORLD_LEN = 256;
   public const int MAX_CS_WEDDING_RECORD_NUM = 7;
   /// <summary>
   /// The ring operation, ready, dissolve and divorce groups each reuse the values 1 and 2, so a
   /// raw value only has meaning together with the field it came from.
   /// </summary>
   public const int ENM_ENGAGE_RING_OP_PUT_IN = 1;
   public const int ENM_ENGAGE_RING_OP_TAKE_OUT = 2;
   public const int ENM_ENGAGE_CONFIRM_READY = 1;
   public const int ENM_ENGAGE_CANCEL_READY = 2;
   public const int ENM_DISSOLVE_ENGAGE_TYPE_SINGLE = 1;
   public const int ENM_DISSOLVE_ENGAGE_TYPE_DOUBLE = 2;
   public const int ENM_DIVORCE_TYPE_SINGLE = 1;
   public const int ENM_DIVORCE_TYPE_DOUBLE = 2;
}
//CSReqInviteEngage
public class CSReqInviteEngage: IPackable, IUnpackable, tsf4g_csharp_interface
{
   public CSReqInviteEngage()
  {
   }
   /// <summary>
   /// This class uses the same single-version window as the other messages, with both bounds at 1.
   /// </summary>
   public static readonly uint BASEVERSION = 1;
   public static readonly uint CURRVERSION = 1;

   public TdrError.ErrorType construct()
   {
       TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

       return ret;
   }

   
   /// <summary>
   /// Packs the request into the caller's array; a null or zero-length array is rejected before any
   /// writer is created.
   /// </summary>
   public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, 	uint cutVer)
   {
      if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

      TdrError.ErrorType iRet = pack ( ref destBuf , cutVer);
      if( iRet == TdrError.ErrorType.TDR_NO_ERROR )
      {
          // On success buffer is reassigned from getBeginPtr, so callers should read the packed
          // bytes through the variable they passed by ref.
          buffer = destBuf.getBeginPtr();
          // For this request usedSize comes out as 8, since ullOtherRoleID is the only field and
          // is written as a uint64.
          usedSize = destBuf.getUsedSize();
      }

      return iRet;
   }

   public TdrError.ErrorType pack ( ref TdrWriteBuf destBuf, 	uint cutVer)
   {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

     // Because of this clamp, callers can pass 0 to ask for the newest layout.
     if( cutVer == 0 || CURRVERSION < cutVer) {
     cutVer = CURRVERSION;
     }

     if( BASEVERSION > cutVer)
     {
         return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }

      
    //write ullOtherRoleID

    iRet = destBuf.writeUInt64(this.ullOtherRoleID);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }
 

      return iRet;
   }

   //field set;
   public ulong ullOtherRoleID;

   

   
   /// <summary>
   /// Reads the 8-byte role ID. A size smaller than the array is allowed and limits how much of the
   /// array the reader may use.
   /// </summary>
   public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
   {
      if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

      TdrError.ErrorType iRet =  unpack ( ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();

      return iRet;
   }

   /// <summary>
   /// Reads the same single field that pack writes, so a payload produced by pack unpacks to an
   /// equal ullOtherRoleID.
   /// </summary>
   public TdrError.ErrorType unpack ( ref TdrReadBuf srcBuf ,uint cutVer)
   {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

     if( cutVer == 0 || CURRVERSION < cutVer) {
     cutVer = CURRVERSION;
     }

     if( BASEVERSION > cutVer)
     {
         return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }

      
    //read ullOtherRoleID

    iRet = srcBuf.readUInt64(ref this.ullOtherRoleID);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }
 

      return iRet;
   }

   
   public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
   {
      if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


      TdrError.ErrorType iRet =  load ( ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();

      return iRet;
   }

   public TdrError.ErrorType load ( ref TdrReadBuf srcBuf ,uint cutVer)
   {
      // disableEndian runs before the version check, so the caller's reader is already changed
      // even if the call then fails with TDR_ERR_CUTVER_TOO_SMALL.
      srcBuf.disableEndian();
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

     if( cutVer == 0 || CURRVERSION < cutVer) {
     cutVer = CURRVERSION;
     }

     if( BASEVERSION > cutVer)
     {
         return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }

      
    //read ullOtherRoleID

    iRet = srcBuf.readUInt64(ref this.ullOtherRoleID);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }
 

      return iRet;
   }

   
   public TdrError.ErrorType visualize (ref string buffer, int indent , char separator)
   {
      TdrVisualBuf destBuf = new TdrVisualBuf();

      TdrError.ErrorType iRet =   visualize  (ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();

      return iRet;
   }

   /// <summary>
   /// ullOtherRoleID is a ulong printed with {0:d}, so the full 64-bit value appears in decimal.
   /// </summary>
   public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent , char separator)
   {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      //visualize this.ullOtherRoleID

   iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullOtherRoleID]", "{0:d}", this.ullOtherRoleID);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

      return iRet;
   }

   //get sizeinfo;
   public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
   {
      // When these checks pass, the overload below still yields TDR_ERR_HAVE_NOT_SET_SIZEINFO,
      // because this request has no size field either.
      if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

      return iRet;
   }

   public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
   {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
   }
}
//CSNotifyAnswerEngage
public class CSNotifyAnswerEngage: IPackable, IUnpackable, tsf4g_csharp_interface
{
   public CSNotifyAnswerEngage()
  {
   }
   public static readonly uint BASEVERSION = 1;
   public static readonly uint CURRVERSION = 1;

   public TdrError.ErrorType construct()
   {
       TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

       return ret;
   }

   
   /// <summary>
   /// On success this packs three fields into 13 bytes: a 4-byte iResult, the 1-byte bIsMeInviter
   /// and the 8-byte ullOtherRoleID, in that order.
   /// </summary>
   public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, 	uint cutVer)
   {
      if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

      TdrError.ErrorType iRet = pack ( ref destBuf , cutVer);
      if( iRet == TdrError.ErrorType.TDR_NO_ERROR )
      {
          buffer = destBuf.getBeginPtr();
          usedSize = destBuf.getUsedSize();
      }

      return iRet;
   }

   public TdrError.ErrorType pack ( ref TdrWriteBuf destBuf, 	uint cutVer)
   {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

     if( cutVer == 0 || CURRVERSION < cutVer) {
     cutVer = CURRVERSION;
     }

     if( BASEVERSION > cutVer)
     {
         return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }

      
    //write iResult

    iRet = destBuf.writeInt32(this.iResult);
    // If iResult is written but a later field fails, pack returns the later error, and the
    // byte-array overload then leaves usedSize unchanged.
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //write bIsMeInviter

    iRet = destBuf.writeUInt8(this.bIsMeInviter);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //write ullOtherRoleID

    iRet = destBuf.writeUInt64(this.ullOtherRoleID);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }
 

      return iRet;
   }

   //field set;
   public int iResult;
   /// <summary>
   /// bIsMeInviter takes a full byte on the wire, and the code shown does not limit it to 0 or 1,
   /// so any value from 0 to 255 is sent and received unchanged.
   /// </summary>
   public byte bIsMeInviter;
   /// <summary>
   /// ullOtherRoleID comes last, so its 8 bytes start at offset 5 of the packed message, after 4
   /// bytes of iResult and 1 of bIsMeInviter.
   /// </summary>
   public ulong ullOtherRoleID;

   

   
   public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
   {
      if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

      TdrError.ErrorType iRet =  unpack ( ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();

      return iRet;
   }

   /// <summary>
   /// Fields are stored into this instance one at a time, so a failure after iResult leaves iResult
   /// updated while bIsMeInviter and ullOtherRoleID keep their earlier values.
   /// </summary>
   public TdrError.ErrorType unpack ( ref TdrReadBuf srcBuf ,uint cutVer)
   {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

     if( cutVer == 0 || CURRVERSION < cutVer) {
     cutVer = CURRVERSION;
     }

     if( BASEVERSION > cutVer)
     {
         return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }

      
    //read iResult

    iRet = srcBuf.readInt32(ref this.iResult);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //read bIsMeInviter

    iRet = srcBuf.readUInt8(ref this.bIsMeInviter);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //read ullOtherRoleID

    iRet = srcBuf.readUInt64(ref this.ullOtherRoleID);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }
 

      return iRet;
   }

   
   public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
   {
      if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


      TdrError.ErrorType iRet =  load ( ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();

      return iRet;
   }

   public TdrError.ErrorType load ( ref TdrReadBuf srcBuf ,uint cutVer)
   {
      // After disableEndian, this reads the same 13-byte layout as unpack, field for field.
      srcBuf.disableEndian();
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

     if( cutVer == 0 || CURRVERSION < cutVer) {
     cutVer = CURRVERSION;
     }

     if( BASEVERSION > cutVer)
     {
         return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }

      
    //read iResult

    iRet = srcBuf.readInt32(ref this.iResult);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //read bIsMeInviter

    iRet = srcBuf.readUInt8(ref this.bIsMeInviter);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //read ullOtherRoleID

    iRet = srcBuf.readUInt64(ref this.ullOtherRoleID);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }
 

      return iRet;
   }

   
   public TdrError.ErrorType visualize (ref string buffer, int indent , char separator)
   {
      TdrVisualBuf destBuf = new TdrVisualBuf();

      TdrError.ErrorType iRet =   visualize  (ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();

      return iRet;
   }

   /// <summary>
   /// Produces three entries in wire order, and bIsMeInviter prints as a number, not as true or
   /// false.
   /// </summary>
   public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent , char separator)
   {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      //visualize this.iResult

   iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //visualize this.bIsMeInviter

   iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsMeInviter]", "{0:d}", this.bIsMeInviter);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //visualize this.ullOtherRoleID

   iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullOtherRoleID]", "{0:d}", this.ullOtherRoleID);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

      return iRet;
   }

   //get sizeinfo;
   public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
   {
      if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

      return iRet;
   }

   public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
   {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
   }
}
//CSReqOperateEngageRing
public class CSReqOperateEngageRing: IPackable, IUnpackable, tsf4g_csharp_interface
{
   public CSReqOperateEngageRing()
  {
   }
   public static readonly uint BASEVERSION = 1;
   public static readonly uint CURRVERSION = 1;

   public TdrError.ErrorType construct()
   {
       TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

       return ret;
   }

   
   /// <summary>
   /// On success this packs 6 bytes: bOpType and bIsMyPos as one byte each, then the 4-byte
   /// iRingItemNo.
   /// </summary>
   public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, 	uint cutVer)
   {
      if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

      TdrError.ErrorType iRet = pack ( ref destBuf , cutVer);
      if( iRet == TdrError.ErrorType.TDR_NO_ERROR )
      {
          buffer = destBuf.getBeginPtr();
          usedSize = destBuf.getUsedSize();
      }

      return iRet;
   }

   public TdrError.ErrorType pack ( ref TdrWriteBuf destBuf, 	uint cutVer)
   {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

     if( cutVer == 0 || CURRVERSION < cutVer) {
     cutVer = CURRVERSION;
     }

     if( BASEVERSION > cutVer)
     {
         return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }

      
    //write bOpType

    iRet = destBuf.writeUInt8(this.bOpType);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //write bIsMyPos

    iRet = destBuf.writeUInt8(this.bIsMyPos);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //write iRingItemNo

    iRet = destBuf.writeInt32(this.iRingItemNo);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }
 

      return iRet;
   }

   //field set;
   public byte bOpType;
   /// <summary>
   /// bIsMyPos is a plain byte, so any value from 0 to 255 round-trips unchanged through pack and
   /// unpack.
   /// </summary>
   public byte bIsMyPos;
   /// <summary>
   /// iRingItemNo is a signed int32, so negative item numbers are written and read like any other
   /// value.
   /// </summary>
   public int iRingItemNo;

   

   
   public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
   {
      if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

      TdrError.ErrorType iRet =  unpack ( ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();

      return iRet;
   }

   /// <summary>
   /// The order must stay bOpType, bIsMyPos, iRingItemNo to match pack; swapping the two byte reads
   /// would silently exchange their values, because both fields share the same width.
   /// </summary>
   public TdrError.ErrorType unpack ( ref TdrReadBuf srcBuf ,uint cutVer)
   {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

     if( cutVer == 0 || CURRVERSION < cutVer) {
     cutVer = CURRVERSION;
     }

     if( BASEVERSION > cutVer)
     {
         return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }

      
    //read bOpType

    iRet = srcBuf.readUInt8(ref this.bOpType);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //read bIsMyPos

    iRet = srcBuf.readUInt8(ref this.bIsMyPos);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //read iRingItemNo

    iRet = srcBuf.readInt32(ref this.iRingItemNo);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }
 

      return iRet;
   }

   
   public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
   {
      if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


      TdrError.ErrorType iRet =  load ( ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();

      return iRet;
   }

   public TdrError.ErrorType load ( ref TdrReadBuf srcBuf ,uint cutVer)
   {
      // As in the other load methods, the reader's setting changes here before the version check
      // can return an error.
      srcBuf.disableEndian();
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

     if( cutVer == 0 || CURRVERSION < cutVer) {
     cutVer = CURRVERSION;
     }

     if( BASEVERSION > cutVer)
     {
         return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }

      
    //read bOpType

    iRet = srcBuf.readUInt8(ref this.bOpType);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //read bIsMyPos

    iRet = srcBuf.readUInt8(ref this.bIsMyPos);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //read iRingItemNo

    iRet = srcBuf.readInt32(ref this.iRingItemNo);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }
 

      return iRet;
   }

   
   public TdrError.ErrorType visualize (ref string buffer, int indent , char separator)
   {
      TdrVisualBuf destBuf = new TdrVisualBuf();

      TdrError.ErrorType iRet =   visualize  (ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();

      return iRet;
   }

   /// <summary>
   /// bOpType and bIsMyPos print as unsigned decimals, and iRingItemNo prints with its sign.
   /// </summary>
   public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent , char separator)
   {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      //visualize this.bOpType

   iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOpType]", "{0:d}", this.bOpType);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //visualize this.bIsMyPos

   iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsMyPos]", "{0:d}", this.bIsMyPos);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //visualize this.iRingItemNo

   iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRingItemNo]", "{0:d}", this.iRingItemNo);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

      return iRet;
   }

   //get sizeinfo;
   public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
   {
      if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

      return iRet;
   }

   public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
   {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
   }
}
//CSNotifyOperateEngageRing
public class CSNotifyOperateEngageRing: IPackable, IUnpackable, tsf4g_csharp_interface
{
   public CSNotifyOperateEngageRing()
  {
   }
   public static readonly uint BASEVERSION = 1;
   public static readonly uint CURRVERSION = 1;

   public TdrError.ErrorType construct()
   {
       TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

       return ret;
   }

   
   /// <summary>
   /// On success this packs 11 bytes: iResult (4), then bIsMyOperation, bOpType and bIsMyPos (1
   /// each), then dwItemNo (4).
   /// </summary>
   public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, 	uint cutVer)
   {
      if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

      TdrError.ErrorType iRet = pack ( ref destBuf , cutVer);
      if( iRet == TdrError.ErrorType.TDR_NO_ERROR )
      {
          buffer = destBuf.getBeginPtr();
          usedSize = destBuf.getUsedSize();
      }

      return iRet;
   }

   public TdrError.ErrorType pack ( ref TdrWriteBuf destBuf, 	uint cutVer)
   {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

     if( cutVer == 0 || CURRVERSION < cutVer) {
     cutVer = CURRVERSION;
     }

     if( BASEVERSION > cutVer)
     {
         return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }

      
    //write iResult

    iRet = destBuf.writeInt32(this.iResult);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //write bIsMyOperation

    iRet = destBuf.writeUInt8(this.bIsMyOperation);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //write bOpType

    iRet = destBuf.writeUInt8(this.bOpType);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //write bIsMyPos

    iRet = destBuf.writeUInt8(this.bIsMyPos);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //write dwItemNo

    iRet = destBuf.writeUInt32(this.dwItemNo);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }
 

      return iRet;
   }

   //field set;
   public int iResult;
   /// <summary>
   /// The three byte fields sit at offsets 4, 5 and 6, between the two 4-byte values, and each
   /// carries any value from 0 to 255 unchecked.
   /// </summary>
   public byte bIsMyOperation;
   public byte bOpType;
   public byte bIsMyPos;
   /// <summary>
   /// dwItemNo is a uint32, unlike the signed iRingItemNo of CSReqOperateEngageRing, so 4 bytes
   /// that read as -1 there would read as 4294967295 here.
   /// </summary>
   public uint dwItemNo;

   

   
   public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
   {
      if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

      TdrError.ErrorType iRet =  unpack ( ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();

      return iRet;
   }

   /// <summary>
   /// Performs five reads in pack order. An early return leaves later fields untouched, so the
   /// instance holds a mix of old and new values after a failed unpack.
   /// </summary>
   public TdrError.ErrorType unpack ( ref TdrReadBuf srcBuf ,uint cutVer)
   {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

     if( cutVer == 0 || CURRVERSION < cutVer) {
     cutVer = CURRVERSION;
     }

     if( BASEVERSION > cutVer)
     {
         return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }

      
    //read iResult

    iRet = srcBuf.readInt32(ref this.iResult);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //read bIsMyOperation

    iRet = srcBuf.readUInt8(ref this.bIsMyOperation);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //read bOpType

    iRet = srcBuf.readUInt8(ref this.bOpType);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //read bIsMyPos

    iRet = srcBuf.readUInt8(ref this.bIsMyPos);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //read dwItemNo

    iRet = srcBuf.readUInt32(ref this.dwItemNo);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }
 

      return iRet;
   }

   
   public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
   {
      if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


      TdrError.ErrorType iRet =  load ( ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();

      return iRet;
   }

   /// <summary>
   /// Because the reader is passed by ref, the disableEndian call stays in effect on the caller's
   /// reader after load returns, including for any later reads from it.
   /// </summary>
   public TdrError.ErrorType load ( ref TdrReadBuf srcBuf ,uint cutVer)
   {
      srcBuf.disableEndian();
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

     if( cutVer == 0 || CURRVERSION < cutVer) {
     cutVer = CURRVERSION;
     }

     if( BASEVERSION > cutVer)
     {
         return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }

      
    //read iResult

    iRet = srcBuf.readInt32(ref this.iResult);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //read bIsMyOperation

    iRet = srcBuf.readUInt8(ref this.bIsMyOperation);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //read bOpType

    iRet = srcBuf.readUInt8(ref this.bOpType);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //read bIsMyPos

    iRet = srcBuf.readUInt8(ref this.bIsMyPos);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //read dwItemNo

    iRet = srcBuf.readUInt32(ref this.dwItemNo);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }
 

      return iRet;
   }

   
   public TdrError.ErrorType visualize (ref string buffer, int indent , char separator)
   {
      TdrVisualBuf destBuf = new TdrVisualBuf();

      TdrError.ErrorType iRet =   visualize  (ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();

      return iRet;
   }

   /// <summary>
   /// Produces five entries in wire order, so the dump can be compared field by field with the
   /// packed bytes.
   /// </summary>
   public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent , char separator)
   {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      //visualize this.iResult

   iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //visualize this.bIsMyOperation

   iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsMyOperation]", "{0:d}", this.bIsMyOperation);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //visualize this.bOpType

   iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOpType]", "{0:d}", this.bOpType);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //visualize this.bIsMyPos

   iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsMyPos]", "{0:d}", this.bIsMyPos);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

    //visualize this.dwItemNo

   iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemNo]", "{0:d}", this.dwItemNo);
    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
        return iRet;
    }

      return iRet;
   }

   //get sizeinfo;
   public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
   {
      if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

      return iRet;
   }

   /// <summary>
   /// sizeInfo is left untouched here, the same as in every other message class.
   /// </summary>
   public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
   {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
   }
}
}
