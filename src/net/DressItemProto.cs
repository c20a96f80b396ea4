/*
 * Defines four message classes that move their public number fields into and out of a byte buffer
 * in a fixed order, and can render them as text. Each byte-array method checks the array and size,
 * wraps the array in a TdrWriteBuf or TdrReadBuf, and passes it to the overload that takes a
 * buffer object. That overload clamps the version, writes or reads each field in turn, and returns
 * the first error code it gets. No state is shared between classes. Within one instance, the
 * fields are the only state that pack, unpack, load and visualize all touch, so the sending and
 * receiving sides must use the same class.
 */
namespace net
{
  /// <summary>
  /// Three int fields travel in declared order: iProductID, iItemID, iBuyCnt. Buffer and version
  /// problems are reported as TdrError codes, not exceptions, and TDR_NO_ERROR means success.
  /// </summary>
  public class CSReqBuyDressItem : IPackable, IUnpackable, tsf4g_csharp_interface
  {

    /// <summary>
    /// This field comes first in every write, read and print. Moving it or inserting a field before
    /// it changes the byte layout for both pack and unpack.
    /// </summary>
    public int iProductID;
    public int iItemID;
    public int iBuyCnt;
    public CSReqBuyDressItem(){}
      /// <summary>
      /// Both constants are 1, so after the clamp in each method every accepted cutVer is 1. The
      /// list of fields written or read never depends on the version passed in.
      /// </summary>
      public static readonly uint BASEVERSION = 1;
      public static readonly uint CURRVERSION = 1;

      /// <summary>
      /// This does no setup and returns TDR_NO_ERROR in every case. Fields keep the C# default of
      /// zero until they are assigned or read.
      /// </summary>
      public  TdrError.ErrorType construct(){
         TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
      }


      /// <summary>
      /// A null or empty array, or a size larger than the array, returns
      /// TDR_ERR_INVALID_BUFFER_PARAMETER before any write. For example, size 13 with a 12-element
      /// array is refused, and size 12 with it passes on to the buffer-level pack.
      /// </summary>
      public  TdrError.ErrorType pack(ref byte[] buffer, int size, 
               ref int usedSize, uint cutVer)
      {
         if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
         }

         TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

         TdrError.ErrorType iRet = pack(ref destBuf,cutVer);

         // buffer and usedSize are written back only when pack succeeds. On any error, the
         // caller's usedSize keeps whatever value it had before the call.
         if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
         {
             // The caller's array variable is reassigned to whatever getBeginPtr returns, so it
             // should be read from after the call rather than through a reference saved earlier.
             buffer = destBuf.getBeginPtr();
             usedSize = destBuf.getUsedSize();
         }

         return iRet;
      }

      /// <summary>
      /// This overload does not validate destBuf. Callers that build their own TdrWriteBuf must do
      /// the checks the byte-array overload performs.
      /// </summary>
      public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
      {

         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

              // A cutVer of 0 means the current version, and a value above CURRVERSION is lowered
              // to it. Traced: 0 becomes 1, 7 becomes 1, and 1 stays 1.
              if( cutVer == 0 || (CURRVERSION < cutVer) )
              {
                  cutVer = CURRVERSION;
              }

          // A cutVer below BASEVERSION is rejected here, before any field is written, so that
          // error leaves the writer as it was.
          if ( BASEVERSION > cutVer )
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

         // Each write is checked and the first failure is returned at once. Nothing here undoes
         // fields already written, so a failed pack can leave part of the message in the writer.
         iRet = destBuf.writeInt32(iProductID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = destBuf.writeInt32(iItemID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = destBuf.writeInt32(iBuyCnt);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }


         return iRet;
      }

      /// <summary>
      /// The checks match pack's. usedSize is set from the reader whether or not decoding
      /// succeeded, unlike pack, which writes usedSize back only on success.
      /// </summary>
      public  TdrError.ErrorType unpack(ref byte[] buffer, int size,
                   ref int usedSize, uint cutVer)
      {

         if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
         }

         TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

         TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);

         usedSize = srcBuf.getUsedSize();

         return iRet;
      }

      /// <summary>
      /// This reads fields in exactly the order pack writes them, so the two must change together.
      /// If a read fails, fields read before it already hold new values and later ones keep their
      /// old values, leaving the object half-updated.
      /// </summary>
      public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
      {


         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
              if( cutVer == 0 || (CURRVERSION < cutVer) )
              {
                  cutVer = CURRVERSION;
              }

          if ( BASEVERSION > cutVer )
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

         iRet = srcBuf.readInt32(ref iProductID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iItemID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iBuyCnt);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }



         return iRet;
      }

      /// <summary>
      /// This is the entry point for load, with the same checks and usedSize handling as the unpack
      /// wrapper. The only difference is that it calls the load overload.
      /// </summary>
      public  TdrError.ErrorType load(ref byte[] buffer, int size,
                ref int usedSize, uint cutVer)
      {

        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
      }

      public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
      {

        // disableEndian is called on the caller's reader before the version check. It therefore
        // stays in effect on that reader even when load then returns an error.
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
              if( cutVer == 0 || (CURRVERSION < cutVer) )
              {
                  cutVer = CURRVERSION;
              }

          if ( BASEVERSION > cutVer )
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

         // After the disableEndian call, load reads the same fields in the same order as unpack
         // and has the same partial-update behavior on failure.
         iRet = srcBuf.readInt32(ref iProductID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iItemID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iBuyCnt);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }



         return iRet;
      }

      /// <summary>
      /// A fresh TdrVisualBuf is used, so buffer receives only this message's text. buffer is
      /// assigned even if a print fails, in which case it holds the text produced up to the failing
      /// field.
      /// </summary>
      public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
      {
         TdrVisualBuf destBuf = new TdrVisualBuf();

         TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

         buffer = destBuf.getVisualBuf();

         return iRet;

      }

      /// <summary>
      /// Prints one labelled entry per field, in wire order, passing indent and separator through
      /// to TdrBufUtil.printVariable and formatting each value with {0:d}. It stops at the first
      /// print that does not return TDR_NO_ERROR.
      /// </summary>
      public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
      {


         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProductID]", "{0:d}", iProductID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }


             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemID]", "{0:d}", iItemID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }


             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyCnt]", "{0:d}", iBuyCnt);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         return iRet;
      }

      /// <summary>
      /// This checks the length and size the same way as the other wrappers, then delegates to the
      /// reader overload. sizeInfo changes only if that overload sets it.
      /// </summary>
      public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
      {


        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);

        return iRet;
      }

      public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
      {

         // Every call returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing
         // sizeInfo, so neither getSizeInfo overload produces a size for this message.
         return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

      }
  }

  /// <summary>
  /// Seven int fields are handled in the order iResult, iProductID, iDressID, iItemID, iBuyCnt,
  /// iPlayerLeftCnt, iWorldLeftCnt. Each method follows the same flow as in CSReqBuyDressItem, over
  /// this longer list.
  /// </summary>
  public class CSResBuyDressItem : IPackable, IUnpackable, tsf4g_csharp_interface
  {

    /// <summary>
    /// iResult comes first in every write, read and print. After a failed unpack it may hold a new
    /// value while later fields still hold old ones.
    /// </summary>
    public int iResult;
    public int iProductID;
    public int iDressID;
    public int iItemID;
    public int iBuyCnt;
    public int iPlayerLeftCnt;
    public int iWorldLeftCnt;
    public CSResBuyDressItem(){}
      /// <summary>
      /// Both versions are 1, so every cutVer that passes the checks becomes 1 and all seven fields
      /// are always written and read.
      /// </summary>
      public static readonly uint BASEVERSION = 1;
      public static readonly uint CURRVERSION = 1;

      /// <summary>
      /// Nothing is initialised here, and TDR_NO_ERROR is returned in every case.
      /// </summary>
      public  TdrError.ErrorType construct(){
         TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
      }


      /// <summary>
      /// For example, a 20-element array with size 28 is refused with
      /// TDR_ERR_INVALID_BUFFER_PARAMETER, because size exceeds the array length. An empty array is
      /// refused whatever size is given.
      /// </summary>
      public  TdrError.ErrorType pack(ref byte[] buffer, int size, 
               ref int usedSize, uint cutVer)
      {
         if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
         }

         TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

         TdrError.ErrorType iRet = pack(ref destBuf,cutVer);

         // On failure, buffer and usedSize are left as the caller passed them, so usedSize must
         // not be trusted unless the result is TDR_NO_ERROR.
         if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
         {
             buffer = destBuf.getBeginPtr();
             usedSize = destBuf.getUsedSize();
         }

         return iRet;
      }

      public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
      {

         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

              // Clamp: 0 and any value above 1 both become CURRVERSION, which is 1.
              if( cutVer == 0 || (CURRVERSION < cutVer) )
              {
                  cutVer = CURRVERSION;
              }

          if ( BASEVERSION > cutVer )
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

         // There are seven checked writes. A failure at, say, iBuyCnt returns at once, after
         // iResult, iProductID, iDressID and iItemID were already handed to the writer.
         iRet = destBuf.writeInt32(iResult);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = destBuf.writeInt32(iProductID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = destBuf.writeInt32(iDressID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = destBuf.writeInt32(iItemID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = destBuf.writeInt32(iBuyCnt);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = destBuf.writeInt32(iPlayerLeftCnt);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = destBuf.writeInt32(iWorldLeftCnt);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }


         return iRet;
      }

      /// <summary>
      /// usedSize is copied from the reader after decoding, even when unpack returns an error.
      /// </summary>
      public  TdrError.ErrorType unpack(ref byte[] buffer, int size,
                   ref int usedSize, uint cutVer)
      {

         if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
         }

         TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

         TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);

         usedSize = srcBuf.getUsedSize();

         return iRet;
      }

      /// <summary>
      /// Field order must stay identical to pack's. A reordering on only one side would leave every
      /// field read into the wrong member.
      /// </summary>
      public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
      {


         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
              if( cutVer == 0 || (CURRVERSION < cutVer) )
              {
                  cutVer = CURRVERSION;
              }

          if ( BASEVERSION > cutVer )
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

         // If reading iResult fails, no member of this object is changed. Each later failure
         // leaves one more field updated.
         iRet = srcBuf.readInt32(ref iResult);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iProductID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iDressID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iItemID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iBuyCnt);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iPlayerLeftCnt);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iWorldLeftCnt);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }



         return iRet;
      }

      /// <summary>
      /// This is identical to the unpack wrapper except that it calls load, which turns off endian
      /// handling on the reader it creates.
      /// </summary>
      public  TdrError.ErrorType load(ref byte[] buffer, int size,
                ref int usedSize, uint cutVer)
      {

        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
      }

      public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
      {

        // This applies to the reader passed in by reference, before the version is checked, so the
        // setting holds even if the version check then fails.
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
              if( cutVer == 0 || (CURRVERSION < cutVer) )
              {
                  cutVer = CURRVERSION;
              }

          if ( BASEVERSION > cutVer )
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

         iRet = srcBuf.readInt32(ref iResult);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iProductID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iDressID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iItemID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iBuyCnt);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iPlayerLeftCnt);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iWorldLeftCnt);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }



         return iRet;
      }

      /// <summary>
      /// The string is rebuilt from a new TdrVisualBuf on every call, so output from earlier calls
      /// is not carried over.
      /// </summary>
      public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
      {
         TdrVisualBuf destBuf = new TdrVisualBuf();

         TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

         buffer = destBuf.getVisualBuf();

         return iRet;

      }

      /// <summary>
      /// Labels are bracketed field names and values use {0:d}. A failing print ends the output
      /// early, at that field.
      /// </summary>
      public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
      {


         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }


             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProductID]", "{0:d}", iProductID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }


             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDressID]", "{0:d}", iDressID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }


             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemID]", "{0:d}", iItemID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }


             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyCnt]", "{0:d}", iBuyCnt);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }


             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPlayerLeftCnt]", "{0:d}", iPlayerLeftCnt);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }


             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWorldLeftCnt]", "{0:d}", iWorldLeftCnt);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         return iRet;
      }

      /// <summary>
      /// These are the same length and size checks as the other wrappers. The result is whatever
      /// the reader overload returns.
      /// </summary>
      public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
      {


        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);

        return iRet;
      }

      public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
      {

         // This returns TDR_ERR_HAVE_NOT_SET_SIZEINFO in every case and leaves sizeInfo unchanged.
         return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

      }
  }

  /// <summary>
  /// Eight fields: seven ints and one ulong, iItemGID, in third place. Every later field's position
  /// in the buffer depends on that slot being written and read with the 64-bit calls.
  /// </summary>
  public class CSNotifyCanLvlupDressItem : IPackable, IUnpackable, tsf4g_csharp_interface
  {

    public int iProductID;
    public int iItemID;
    /// <summary>
    /// This is the only 64-bit field in the class. pack uses writeUInt64, unpack and load use
    /// readUInt64, and visualize formats it with {0:d}.
    /// </summary>
    public ulong iItemGID;
    public int iIxdefenUpItemID;
    public int iNeedGold;
    public int iAddZhanLi;
    public int iAddAttrNum;
    public int iAddAttrPercent;
    public CSNotifyCanLvlupDressItem(){}
      /// <summary>
      /// With both versions at 1, the version never changes which of the eight fields are
      /// processed.
      /// </summary>
      public static readonly uint BASEVERSION = 1;
      public static readonly uint CURRVERSION = 1;

      /// <summary>
      /// There is no setup, and TDR_NO_ERROR is returned in every case.
      /// </summary>
      public  TdrError.ErrorType construct(){
         TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
      }


      /// <summary>
      /// Same rules as the other pack wrappers: a null or empty array or an oversize size is
      /// refused, and buffer and usedSize are written back only on success.
      /// </summary>
      public  TdrError.ErrorType pack(ref byte[] buffer, int size, 
               ref int usedSize, uint cutVer)
      {
         if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
         }

         TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

         TdrError.ErrorType iRet = pack(ref destBuf,cutVer);

         if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
         {
             buffer = destBuf.getBeginPtr();
             usedSize = destBuf.getUsedSize();
         }

         return iRet;
      }

      public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
      {

         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

              // 0 and values above CURRVERSION become 1, and 1 is kept as it is.
              if( cutVer == 0 || (CURRVERSION < cutVer) )
              {
                  cutVer = CURRVERSION;
              }

          if ( BASEVERSION > cutVer )
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

         iRet = destBuf.writeInt32(iProductID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = destBuf.writeInt32(iItemID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         // The width must match readUInt64 in unpack and load. Using a 32-bit call on either side
         // would shift iIxdefenUpItemID and every field after it.
         iRet = destBuf.writeUInt64(iItemGID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = destBuf.writeInt32(iIxdefenUpItemID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = destBuf.writeInt32(iNeedGold);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = destBuf.writeInt32(iAddZhanLi);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = destBuf.writeInt32(iAddAttrNum);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = destBuf.writeInt32(iAddAttrPercent);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }


         return iRet;
      }

      /// <summary>
      /// usedSize reflects the reader after the attempt, whether or not it succeeded.
      /// </summary>
      public  TdrError.ErrorType unpack(ref byte[] buffer, int size,
                   ref int usedSize, uint cutVer)
      {

         if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
         }

         TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

         TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);

         usedSize = srcBuf.getUsedSize();

         return iRet;
      }

      /// <summary>
      /// This reads in the same order as pack. On a failure partway through, earlier fields are
      /// updated and later ones keep prior values.
      /// </summary>
      public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
      {


         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
              if( cutVer == 0 || (CURRVERSION < cutVer) )
              {
                  cutVer = CURRVERSION;
              }

          if ( BASEVERSION > cutVer )
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

         iRet = srcBuf.readInt32(ref iProductID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iItemID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         // This is the 64-bit read, matching writeUInt64 in pack, at the third position.
         iRet = srcBuf.readUInt64(ref iItemGID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iIxdefenUpItemID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iNeedGold);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iAddZhanLi);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iAddAttrNum);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iAddAttrPercent);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }



         return iRet;
      }

      /// <summary>
      /// This wraps the array and runs load, which differs from unpack only by calling
      /// disableEndian on the reader.
      /// </summary>
      public  TdrError.ErrorType load(ref byte[] buffer, int size,
                ref int usedSize, uint cutVer)
      {

        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
      }

      public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
      {

        // The reader is changed before the version check, so the change remains on it even on an
        // early return.
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
              if( cutVer == 0 || (CURRVERSION < cutVer) )
              {
                  cutVer = CURRVERSION;
              }

          if ( BASEVERSION > cutVer )
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

         iRet = srcBuf.readInt32(ref iProductID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iItemID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         // The same 64-bit read at the same position as in unpack keeps load and unpack in step.
         iRet = srcBuf.readUInt64(ref iItemGID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iIxdefenUpItemID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iNeedGold);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iAddZhanLi);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iAddAttrNum);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readInt32(ref iAddAttrPercent);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }



         return iRet;
      }

      /// <summary>
      /// Returns the text gathered in a new TdrVisualBuf, including partial text when a field fails
      /// to print.
      /// </summary>
      public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
      {
         TdrVisualBuf destBuf = new TdrVisualBuf();

         TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

         buffer = destBuf.getVisualBuf();

         return iRet;

      }

      /// <summary>
      /// Eight printVariable calls in wire order, each stopping the method on failure. The ulong is
      /// formatted with {0:d} like the ints.
      /// </summary>
      public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
      {


         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProductID]", "{0:d}", iProductID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }


             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemID]", "{0:d}", iItemID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }


             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemGID]", "{0:d}", iItemGID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }


             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIxdefenUpItemID]", "{0:d}", iIxdefenUpItemID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }


             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeedGold]", "{0:d}", iNeedGold);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }


             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAddZhanLi]", "{0:d}", iAddZhanLi);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }


             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAddAttrNum]", "{0:d}", iAddAttrNum);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }


             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAddAttrPercent]", "{0:d}", iAddAttrPercent);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         return iRet;
      }

      /// <summary>
      /// This checks the length and size, then returns whatever the reader overload gives.
      /// </summary>
      public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
      {


        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);

        return iRet;
      }

      public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
      {

         // This returns TDR_ERR_HAVE_NOT_SET_SIZEINFO in every case, and sizeInfo is left
         // unchanged.
         return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

      }
  }

  /// <summary>
  /// Two fields: iProductID as an int, then ullItemGID as a ulong. This is the shortest layout in
  /// this namespace, and the methods follow the same flow as the other three classes.
  /// </summary>
  public class CSReqIxdefenUpDressItem : IPackable, IUnpackable, tsf4g_csharp_interface
  {

    public int iProductID;
    /// <summary>
    /// This is written with writeUInt64 and read with readUInt64, second in order, directly after
    /// iProductID.
    /// </summary>
    public ulong ullItemGID;
    public CSReqIxdefenUpDressItem(){}
      /// <summary>
      /// Both versions are 1, so both fields are always processed.
      /// </summary>
      public static readonly uint BASEVERSION = 1;
      public static readonly uint CURRVERSION = 1;

      /// <summary>
      /// Nothing is set up, and the result is TDR_NO_ERROR in every case.
      /// </summary>
      public  TdrError.ErrorType construct(){
         TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
      }


      /// <summary>
      /// A null or empty array, or a size beyond its length, is refused before a writer is created.
      /// </summary>
      public  TdrError.ErrorType pack(ref byte[] buffer, int size, 
               ref int usedSize, uint cutVer)
      {
         if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
         }

         TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

         TdrError.ErrorType iRet = pack(ref destBuf,cutVer);

         if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
         {
             buffer = destBuf.getBeginPtr();
             usedSize = destBuf.getUsedSize();
         }

         return iRet;
      }

      public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
      {

         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

              // Any cutVer of 0 or above 1 is treated as 1.
              if( cutVer == 0 || (CURRVERSION < cutVer) )
              {
                  cutVer = CURRVERSION;
              }

          if ( BASEVERSION > cutVer )
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

         iRet = destBuf.writeInt32(iProductID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         // If this 64-bit write fails, iProductID has already been handed to the writer and is not
         // removed.
         iRet = destBuf.writeUInt64(ullItemGID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }


         return iRet;
      }

      /// <summary>
      /// usedSize comes from the reader even when unpack fails, unlike pack, which writes it back
      /// only on success.
      /// </summary>
      public  TdrError.ErrorType unpack(ref byte[] buffer, int size,
                   ref int usedSize, uint cutVer)
      {

         if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
         }

         TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

         TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);

         usedSize = srcBuf.getUsedSize();

         return iRet;
      }

      /// <summary>
      /// If the ullItemGID read fails, iProductID keeps its newly read value, so the object ends up
      /// with one field updated.
      /// </summary>
      public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
      {


         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
              if( cutVer == 0 || (CURRVERSION < cutVer) )
              {
                  cutVer = CURRVERSION;
              }

          if ( BASEVERSION > cutVer )
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

         iRet = srcBuf.readInt32(ref iProductID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readUInt64(ref ullItemGID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }



         return iRet;
      }

      /// <summary>
      /// This matches the unpack wrapper except that it calls load.
      /// </summary>
      public  TdrError.ErrorType load(ref byte[] buffer, int size,
                ref int usedSize, uint cutVer)
      {

        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
      }

      public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
      {

        // disableEndian is applied to the caller's reader first, and that remains true even when
        // the version check returns an error.
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
              if( cutVer == 0 || (CURRVERSION < cutVer) )
              {
                  cutVer = CURRVERSION;
              }

          if ( BASEVERSION > cutVer )
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

         // The read order matches pack: first the int, then the 64-bit value.
         iRet = srcBuf.readInt32(ref iProductID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         iRet = srcBuf.readUInt64(ref ullItemGID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }



         return iRet;
      }

      /// <summary>
      /// Builds the text in a new TdrVisualBuf and assigns it to buffer whatever the result of
      /// printing.
      /// </summary>
      public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
      {
         TdrVisualBuf destBuf = new TdrVisualBuf();

         TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

         buffer = destBuf.getVisualBuf();

         return iRet;

      }

      public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
      {


         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

             // Two labelled entries are printed, iProductID then ullItemGID, and printing stops if
             // the first one fails.
             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProductID]", "{0:d}", iProductID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }


             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullItemGID]", "{0:d}", ullItemGID);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR){
             return iRet;
         }

         return iRet;
      }

      /// <summary>
      /// The same length and size checks as the other wrappers, followed by delegation to the
      /// reader overload.
      /// </summary>
      public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
      {


        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);

        return iRet;
      }

      public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
      {

         // This returns TDR_ERR_HAVE_NOT_SET_SIZEINFO in every case, without changing sizeInfo.
         return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

      }
  }
}
