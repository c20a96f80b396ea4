/*
 * Serializes one multi-award activity record: an Int32 id, two byte fields and a counted list of
 * up to 10 MultiAwardActItem entries. The constructor fills the item array so that pack, unpack
 * and load can call each element without allocating. Each step returns a TdrError code, and each
 * sequence stops at its first failure. pack and unpack handle only the first bItemNum items, but
 * load always reads 10. The byte-array overloads check the buffer, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and pass it to the buffer overload. Nested items receive the same cutver.
 */
using System;

namespace net
{
   public class CSMultiAwardAct : 	 IPackable, 	 IUnpackable, 	 tsf4g_csharp_interface
  {
            /// <summary>
            /// Written and read first, as four bytes, before the two byte fields.
            /// </summary>
            public	Int32	iActID;
           public	byte	bAwardStatus;
           /// <summary>
           /// Counts the entries of astAwardItemInfo that pack, unpack and visualize use. Those
           /// methods reject any value above 10; load reads it but ignores it for looping.
           /// </summary>
           public	byte	bItemNum;
           /// <summary>
           /// Holds the item slots. Only indexes below bItemNum travel through pack and unpack,
           /// while load fills all 10.
           /// </summary>
           public	MultiAwardActItem[]	astAwardItemInfo;
           


           public CSMultiAwardAct()
           {
           // Allocates the full 10 slots, each non-null, so the loops in pack, unpack and load can
           // call methods on any index up to 10 without a null check.
           astAwardItemInfo = new MultiAwardActItem[10];
            for (int i=0; i<10; i++){
            astAwardItemInfo[i] = new MultiAwardActItem();
            }
           }
            /// <summary>
            /// Both versions are 1, so every cutver normalizes to 1 in the methods below.
            /// </summary>
            public static readonly uint BASEVERSION = 1;
            public static readonly uint CURRVERSION = 1;


           /// <summary>
           /// Resets nothing and always reports success; the fields keep their current values.
           /// </summary>
           public TdrError.ErrorType construct()
           {
             TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                 return iRet;
             }
           public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutver)
       {
             // Rejects a null or empty array, or a size larger than the array, before any write
             // takes place.
             if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
               {
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
               }
             TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
             TdrError.ErrorType iRet = pack(ref destBuf, cutver);
             // The buffer reference and usedSize are copied back only on success. After a failure
             // the caller's usedSize keeps its old value.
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
            
             // A cutver of 0 or above CURRVERSION becomes CURRVERSION. For example, 0 and 5 both
             // become 1, and 1 stays 1.
             if (cutver == 0 || CURRVERSION < cutver)
               {
                 cutver = CURRVERSION;
               }
             if (BASEVERSION > cutver)
               {
                 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
               }
             iRet = destBuf.writeInt32(iActID);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             iRet = destBuf.writeUInt8(bAwardStatus);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             // The count byte is written before the limit checks below. A bItemNum of 11 therefore
             // ends with six bytes already in destBuf and a TDR_ERR_REFER_SURPASS_COUNT return.
             iRet = destBuf.writeUInt8(bItemNum);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             if (10 < bItemNum)
               {
                 return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
               }
             // pack never grows the array. A caller that sets bItemNum above the array's length
             // gets TDR_ERR_VAR_ARRAY_CONFLICT instead.
             if(astAwardItemInfo.Length < bItemNum)
               {
                 return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
               }
             // Writes only the used items. For example, bItemNum 3 yields 6 header bytes plus
             // three 9-byte items, 33 bytes in all.
             for (int i=0; i<bItemNum; ++i)
              {
                     iRet = astAwardItemInfo[i].pack(ref destBuf, cutver);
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
             // usedSize is set even when unpack fails, so it reports how far the reader advanced
             // before the error.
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
             iRet = srcBuf.readInt32(ref iActID);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             iRet = srcBuf.readUInt8(ref bAwardStatus);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             iRet = srcBuf.readUInt8(ref bItemNum);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             // Checked before any allocation, so the array below never exceeds 10 entries.
             if (10 < bItemNum)
               {
                 return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
               }
             // Grows the array only when it is shorter than the count just read. For example, a
             // 2-slot array with bItemNum 5 becomes a new 5-slot array, and the old entries are
             // dropped. Otherwise existing elements are refilled in place.
             if(astAwardItemInfo.Length < bItemNum)
               {
                   astAwardItemInfo = new MultiAwardActItem[(int)bItemNum];
                      for(int j=0; j< bItemNum; ++j)
                        {
                           astAwardItemInfo[j] = new MultiAwardActItem();
                        }
               }
             for (int i=0; i<bItemNum; ++i)
              {
                     iRet = astAwardItemInfo[i].unpack(ref srcBuf, cutver);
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
             // Unlike unpack, load calls disableEndian on srcBuf before reading.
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
             iRet = srcBuf.readInt32(ref iActID);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             iRet = srcBuf.readUInt8(ref bAwardStatus);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             iRet = srcBuf.readUInt8(ref bItemNum);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             // load needs all 10 slots, so any shorter array is replaced by 10 new items.
             if(astAwardItemInfo.Length < 10)
               {
                   astAwardItemInfo = new MultiAwardActItem[10];
                      for(int j=0; j< 10; ++j)
                        {
                           astAwardItemInfo[j] = new MultiAwardActItem();
                        }
               }
             // Reads all 10 items whatever bItemNum says. Each load consumes 6 header bytes plus
             // 10 × 9 item bytes, 96 in total.
             for (int i=0; i<10; ++i)
              {
                     iRet = astAwardItemInfo[i].load(ref srcBuf, cutver);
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
              iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActID]", "{0:d}", iActID);
                 if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                   {
               return iRet;
                  }
                 iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAwardStatus]", "{0:d}", bAwardStatus);
                 if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                   {
               return iRet;
                  }
                 iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bItemNum]", "{0:d}", bItemNum);
                 if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                   {
               return iRet;
                  }
             // visualize applies the same 10-item limit as pack, but only after the three scalar
             // lines have been printed.
             if (10 < bItemNum)
               {
                 return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
               }
                  for (int i=0; i< bItemNum; i++)
                        {
                           // Null slots are skipped without output, so the printed indexes can
                           // have gaps.
                           if (astAwardItemInfo[i] == null) continue;
                           iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAwardItemInfo]", i, true);
                           if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                             {
                               return iRet;
                             }
                           // A negative indent is passed down unchanged. Otherwise nested items
                           // are indented one level deeper than the header line.
                           if ( 0 > indent)
                             {
                               iRet = astAwardItemInfo[i].visualize(ref destBuf, indent, separator);
                             }
                            else
                             {
                               iRet = astAwardItemInfo[i].visualize(ref destBuf, indent+1, separator);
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
             
        // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched, for any
        // buffer.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
       }
}
}
