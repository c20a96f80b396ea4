/*
 * Serializes a notification that carries a byte count followed by a fixed block of 20
 * CSMultiAwardAct records. The constructor creates all 20 records, and pack, unpack, load and
 * visualize walk every one of them. The count is stored but never limits those loops. Each record
 * decides how many of its own items travel, so the packed size varies. Failures return the first
 * non-success TdrError code.
 */
namespace net
{
  public class NotifyMultiAwardActInfo : 	 IPackable, 	 IUnpackable, 	 tsf4g_csharp_interface
  {
            /// <summary>
            /// Carried as one byte ahead of the records, and not used to bound any loop here.
            /// </summary>
            public	byte	bActNum;
           /// <summary>
           /// Treated as exactly 20 records by every method, which index it from 0 to 19.
           /// </summary>
           public	CSMultiAwardAct[]	astActInfo;
           


           public NotifyMultiAwardActInfo()
           {
           // Each of the 20 slots gets a record that already holds 10 items, so 200 item objects
           // exist after construction.
           astActInfo = new CSMultiAwardAct[20];
            for (int i=0; i<20; i++){
            astActInfo[i] = new CSMultiAwardAct();
            }
           }
            public static readonly uint BASEVERSION = 1;
            public static readonly uint CURRVERSION = 1;


           /// <summary>
           /// Returns TDR_NO_ERROR and changes no field.
           /// </summary>
           public TdrError.ErrorType construct()
           {
             TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                 return iRet;
             }
           public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutver)
       {
             // A null or empty array, or a size past its end, is rejected before packing.
             if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
               {
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
               }
             TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
             TdrError.ErrorType iRet = pack(ref destBuf, cutver);
             // On failure neither the buffer reference nor usedSize is copied back.
             if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
                 {
                   buffer = destBuf.getBeginPtr();
                   usedSize = destBuf.getUsedSize();
                 }
             return iRet;
      }
           
           public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutver)
           {
             TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
             // A cutver of 0 or above 1 is normalized to 1 and passed down to each record.
             if (cutver == 0 || CURRVERSION < cutver)
               {
                 cutver = CURRVERSION;
               }
             if (BASEVERSION > cutver)
               {
                 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
               }
             iRet = destBuf.writeUInt8(bActNum);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             // Packs all 20 records. Each one contributes 6 bytes plus 9 per used item, so for
             // example 20 empty records produce 1 + 120 = 121 bytes.
             for (int i=0; i<20; ++i)
              {
                     iRet = astActInfo[i].pack(ref destBuf, cutver);
             if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
              }
                 return iRet;
           }

          public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutver)
       {
             if (buffer == null || buffer.GetLength(0) ==  0 || size > buffer.GetLength(0))
               {
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
               }
             TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
             TdrError.ErrorType iRet = unpack(ref srcBuf, cutver);
             // Set whether unpack succeeded or not, so it marks the read position at exit.
             usedSize = srcBuf.getUsedSize();
             return iRet;
      }
       
       public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutver)
        {
             TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
             if (cutver == 0 || CURRVERSION < cutver)
               {
                 cutver = CURRVERSION;
               }
             if (BASEVERSION > cutver)
               {
                 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
               }
             iRet = srcBuf.readUInt8(ref bActNum);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             // Reads 20 records into the existing objects. Each record's own count decides how
             // many item bytes it consumes.
             for (int i=0; i<20; ++i)
              {
                     iRet = astActInfo[i].unpack(ref srcBuf, cutver);
             if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
              }
                 return iRet;
           }

          public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutver)
       {
             if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
               {
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
               }
             TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
             TdrError.ErrorType iRet = load(ref srcBuf, cutver);
             usedSize = srcBuf.getUsedSize();
             return iRet;
      }
       
       public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutver)
        {
             // Calls disableEndian on srcBuf, and each record and item load calls it again.
             srcBuf.disableEndian();
             
             TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
             if (cutver == 0 || CURRVERSION < cutver)
               {
                 cutver = CURRVERSION;
               }
             if (BASEVERSION > cutver)
               {
                 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
               }
             iRet = srcBuf.readUInt8(ref bActNum);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             // Through load every record reads 10 items, so the input is a fixed 1 + 20 × 96 =
             // 1921 bytes.
             for (int i=0; i<20; ++i)
              {
                     iRet = astActInfo[i].load(ref srcBuf, cutver);
             if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
              }
                 return iRet;
           }

       public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
      {
             TdrVisualBuf destBuf = new TdrVisualBuf();
             TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
             buffer = destBuf.getVisualBuf();
             return iRet;
     }

     public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
             TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
              iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bActNum]", "{0:d}", bActNum);
                 if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                   {
               return iRet;
                  }
                  // Prints all 20 records, skipping null slots, with nested output indented one
                  // level deeper when indent is non-negative.
                  for (int i=0; i< 20; i++)
                        {
                           if (astActInfo[i] == null) continue;
                           iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astActInfo]", i, true);
                           if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                             {
                               return iRet;
                             }
                           if ( 0 > indent)
                             {
                               iRet = astActInfo[i].visualize(ref destBuf, indent, separator);
                             }
                            else
                             {
                               iRet = astActInfo[i].visualize(ref destBuf, indent+1, separator);
                             }
                           if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                             {
                               return iRet;
                             }
                        }
                 return iRet;
           }

       public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
       {
             // No null check comes before GetLength.
             if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
               {
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
               }
             TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
             TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
             return iRet;
       }

       public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
       {
             
        // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as it was.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
       }
}
}
