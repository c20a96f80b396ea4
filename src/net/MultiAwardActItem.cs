/*
 * Serializes a single award item as two Int32 values followed by one byte, in a fixed 9-byte
 * layout. pack, unpack and load all handle these three fields in the same order, and unpack and
 * load overwrite the fields in place. CSMultiAwardAct holds up to 10 of these items and calls
 * their buffer overloads with its own cutver.
 */
using System;

namespace net
{
 public class MultiAwardActItem : 	 IPackable, 	 IUnpackable, 	 tsf4g_csharp_interface
  {
            /// <summary>
            /// Written first, as four bytes.
            /// </summary>
            public	Int32	iItemNO;
           /// <summary>
           /// Follows iItemNO as the second Int32.
           /// </summary>
           public	Int32	iItemCount;
           /// <summary>
           /// The single trailing byte, printed in decimal.
           /// </summary>
           public	byte	bItemBindAttr;
           


           /// <summary>
           /// Sets nothing, so every field starts at 0 until unpack or load fills it.
           /// </summary>
           public MultiAwardActItem()
           {
           }
            public static readonly uint BASEVERSION = 1;
            public static readonly uint CURRVERSION = 1;


           /// <summary>
           /// Returns TDR_NO_ERROR without changing any field.
           /// </summary>
           public TdrError.ErrorType construct()
           {
             TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                 return iRet;
             }
           public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutver)
       {
             // Refuses a null or empty array, or a size larger than the array, before wrapping it.
             if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
               {
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
               }
             TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
             TdrError.ErrorType iRet = pack(ref destBuf, cutver);
             // Copies the buffer reference and usedSize back only on success. On success usedSize
             // is 9 for a fresh buffer.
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
            
             // For example, cutver 0 or 7 becomes 1, and cutver 1 is kept.
             if (cutver == 0 || CURRVERSION < cutver)
               {
                 cutver = CURRVERSION;
               }
             if (BASEVERSION > cutver)
               {
                 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
               }
             // The write order sets the layout: bytes 0 to 3 hold iItemNO, 4 to 7 hold iItemCount,
             // and 8 holds bItemBindAttr.
             iRet = destBuf.writeInt32(iItemNO);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             iRet = destBuf.writeInt32(iItemCount);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             iRet = destBuf.writeUInt8(bItemBindAttr);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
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
             // Assigned even after a failed unpack, so it shows where reading stopped.
             usedSize = srcBuf.getUsedSize();
             return iRet;
      }
       
       /// <summary>
       /// Reads the fields in the same order pack writes them. A failure partway leaves the earlier
       /// fields already overwritten.
       /// </summary>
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
             iRet = srcBuf.readInt32(ref iItemNO);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             iRet = srcBuf.readInt32(ref iItemCount);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             iRet = srcBuf.readUInt8(ref bItemBindAttr);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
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
             // Calls disableEndian before any read, which unpack does not do. This applies even
             // when the item is loaded as part of a parent.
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
             iRet = srcBuf.readInt32(ref iItemNO);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             iRet = srcBuf.readInt32(ref iItemCount);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
                 }
             iRet = srcBuf.readUInt8(ref bItemBindAttr);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                 {
                    return iRet;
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
              // Prints the three fields as decimal at the given indent, with no nested levels.
              iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemNO]", "{0:d}", iItemNO);
                 if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                   {
               return iRet;
                  }
                 iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemCount]", "{0:d}", iItemCount);
                 if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                   {
               return iRet;
                  }
                 iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bItemBindAttr]", "{0:d}", bItemBindAttr);
                 if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                   {
               return iRet;
                  }
                 return iRet;
           }

       public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
       {
             // Compares size to the array length but has no null check.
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
             
        // Always answers TDR_ERR_HAVE_NOT_SET_SIZEINFO, whatever the buffer holds.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
       }
}
}
