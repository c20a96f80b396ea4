/*
 * Serializes the response for the limited-flower activity query: three Int32 values, a nested
 * LimitFlowerActPlayerData, a byte count and a fixed block of 20 LimitFlowerActAwardDesc entries.
 * The constructor creates the nested object and all 20 descriptions, and pack, unpack, load and
 * visualize use them in place. Field order is the same on every path: the three Int32 values, then
 * the player data, then bDescCnt, then the descriptions. Every path walks all 20 descriptions and
 * never consults bDescCnt for looping. Each step returns a TdrError code, and the first failure
 * ends the call.
 */
using System;

namespace net
{
 public class CSResGetLimitFlowerActInfo : 	 IPackable, 	 IUnpackable, 	 tsf4g_csharp_interface
  {
            /// <summary>
            /// iStartTime, iEndTime and iReceiveNum are read and written as Int32 values in this
            /// declared order.
            /// </summary>
            public	Int32	iStartTime;
           public	Int32	iEndTime;
           public	Int32	iReceiveNum;
           /// <summary>
           /// Nested structure serialized between iReceiveNum and bDescCnt. It is created in the
           /// constructor and reused by unpack and load.
           /// </summary>
           public	LimitFlowerActPlayerData	stPlayerData;
           /// <summary>
           /// Carried as a single byte and printed in hex. No method here uses it to limit the
           /// description loop.
           /// </summary>
           public	byte	bDescCnt;
           /// <summary>
           /// Always treated as 20 entries, so replacing it with a shorter or null-filled array
           /// makes the loops below index missing or null elements.
           /// </summary>
           public	LimitFlowerActAwardDesc[]	astAwardDesc;
           


           public CSResGetLimitFlowerActInfo()
           {
            // Created before the description array so that the nested pack, unpack and load calls
            // always have an instance.
            stPlayerData = new LimitFlowerActPlayerData();
           // Fills all 20 slots, because every pack, unpack and load pass calls a method on each
           // index from 0 to 19.
           astAwardDesc = new LimitFlowerActAwardDesc[20];
            for (int i=0; i<20; i++){
            astAwardDesc[i] = new LimitFlowerActAwardDesc();
            }
           }
            public static readonly uint BASEVERSION = 1;
            public static readonly uint CURRVERSION = 1;


           /// <summary>
           /// Leaves the fields as they are and returns TDR_NO_ERROR.
           /// </summary>
           public TdrError.ErrorType construct()
           {
             TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                 return iRet;
             }
           public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutver)
       {
             // A null or empty array, or a size beyond the array's length, is refused before a
             // TdrWriteBuf is built.
             if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
               {
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
               }
             TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
             TdrError.ErrorType iRet = pack(ref destBuf, cutver);
             // Only a successful pack hands back the buffer reference and usedSize. After a
             // failure usedSize keeps the caller's value.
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
            
             // A cutver of 0, or anything above 1, becomes 1. The same value is passed into every
             // nested pack.
             if (cutver == 0 || CURRVERSION < cutver)
               {
                 cutver = CURRVERSION;
               }
             if (BASEVERSION > cutver)
               {
                 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
               }
             iRet = destBuf.writeInt32(iStartTime);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             iRet = destBuf.writeInt32(iEndTime);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             iRet = destBuf.writeInt32(iReceiveNum);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             // The nested data is written right after the 12 bytes of Int32 values, so its length
             // shifts the offset of everything after it.
             iRet = stPlayerData.pack(ref destBuf, cutver);
           if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             // The count byte is written as is, even when it differs from the 20 descriptions that
             // follow.
             iRet = destBuf.writeUInt8(bDescCnt);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             // All 20 descriptions are written whatever bDescCnt holds, so the description block's
             // size does not depend on the count.
             for (int i=0; i<20; ++i)
              {
                     iRet = astAwardDesc[i].pack(ref destBuf, cutver);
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
             // Set whether unpack succeeded or failed, so after an error it shows how far reading
             // got.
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
             iRet = srcBuf.readInt32(ref iStartTime);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             iRet = srcBuf.readInt32(ref iEndTime);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             iRet = srcBuf.readInt32(ref iReceiveNum);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             // Refills the existing stPlayerData in place rather than creating a new one.
             iRet = stPlayerData.unpack(ref srcBuf, cutver);
           if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             iRet = srcBuf.readUInt8(ref bDescCnt);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             // Reads exactly 20 descriptions into the existing objects. A reader must therefore
             // supply as many as the writer sent.
             for (int i=0; i<20; ++i)
              {
                     iRet = astAwardDesc[i].unpack(ref srcBuf, cutver);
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
             // load differs from unpack only in this call and in delegating to the nested load
             // methods.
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
             iRet = srcBuf.readInt32(ref iStartTime);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             iRet = srcBuf.readInt32(ref iEndTime);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             iRet = srcBuf.readInt32(ref iReceiveNum);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             // The nested structure's own load runs here, and the rest of the reads continue on
             // the same srcBuf.
             iRet = stPlayerData.load(ref srcBuf, cutver);
           if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             iRet = srcBuf.readUInt8(ref bDescCnt);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             for (int i=0; i<20; ++i)
              {
                     // Each description's load continues from wherever the previous read stopped
                     // in srcBuf.
                     iRet = astAwardDesc[i].load(ref srcBuf, cutver);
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
              iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartTime]", "{0:d}", iStartTime);
                 if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                   {
               return iRet;
                  }
                 iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndTime]", "{0:d}", iEndTime);
                 if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                   {
               return iRet;
                  }
                 iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReceiveNum]", "{0:d}", iReceiveNum);
                 if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                   {
               return iRet;
                  }
                 // Prints a header line for the nested structure, followed by its fields below it.
                 iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPlayerData]", true);
                 if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                   return iRet;
                 }
                 // A negative indent is passed through unchanged. A non-negative one grows by one
                 // for the nested block.
                 if ( 0 > indent)
                   {
                     iRet = stPlayerData.visualize(ref destBuf, indent, separator);
                   }
                  else
                   {
                     iRet = stPlayerData.visualize(ref destBuf, indent + 1, separator);
                   }
                 if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                   {
                     return iRet;
                   }
                 // Unlike the decimal fields, the count prints as two hex digits. For example, 5
                 // appears as 0x05 and 200 as 0xc8.
                 iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDescCnt]", "0x{0:x2}",bDescCnt);
                 if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                   {
               return iRet;
                  }
                  // Prints all 20 slots, skipping null ones, regardless of bDescCnt.
                  for (int i=0; i< 20; i++)
                        {
                           if (astAwardDesc[i] == null) continue;
                           iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAwardDesc]", i, true);
                           if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                             {
                               return iRet;
                             }
                           if ( 0 > indent)
                             {
                               iRet = astAwardDesc[i].visualize(ref destBuf, indent, separator);
                             }
                            else
                             {
                               iRet = astAwardDesc[i].visualize(ref destBuf, indent+1, separator);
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
             // Checks size against the array but does not test for null first.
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
             
        // Every call gets TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is not written.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
       }
}
}
