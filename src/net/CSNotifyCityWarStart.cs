/*
 * Defines a message with a map ID, a remaining-time value and two family names, and converts it to
 * and from bytes and text. Each name is a zero-terminated byte string of at most 48 bytes. pack
 * writes each name as a 4-byte length prefix, then its characters, then a zero byte. unpack reads
 * that prefix and checks it against the terminator before accepting the string. load instead reads
 * each name as a fixed 48-byte block with no prefix, after calling disableEndian on the reader.
 * The byte[] entry points validate the array and delegate to the buffer overloads, and every step
 * stops at the first error code.
 */
using System;
namespace net
{
   public class CSNotifyCityWarStart : IPackable, IUnpackable, tsf4g_csharp_interface
   {
         /// <summary>
         /// Both name arrays start as 48 zero bytes, matching the LENGTH constants. A zeroed array
         /// has cstrlen 0, so packing a fresh instance writes each name as prefix 1 followed by a
         /// single zero byte.
         /// </summary>
         public CSNotifyCityWarStart()
         {
            szAttackFamilyName = new byte[48];
            szDefenceFamilyName = new byte[48];
         }
    
         public static readonly UInt32 BASEVERSION = 1;
         public static readonly UInt32 CURRVERSION = 1;
         /// <summary>
         /// This is the maximum number of bytes per name including the terminator: unpack refuses a
         /// longer prefix, and load always reads this many bytes.
         /// </summary>
         public static readonly UInt32 LENGTH_szAttackFamilyName = 48;
         public static readonly UInt32 LENGTH_szDefenceFamilyName = 48;
      
         public int iMapID;
         public int iLeftTime;
         public byte[] szAttackFamilyName;
         public byte[] szDefenceFamilyName;
         
         /// <summary>
         /// Returns success and leaves the fields, including the name arrays allocated by the
         /// constructor, unchanged.
         /// </summary>
         public TdrError.ErrorType construct()
         {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            
            return _error;
         }
      
       public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
       {
            // Null, empty or undersized arrays are rejected before any buffer is built.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType _error = pack(ref destBuf, cutVer);
            // The caller's buffer and usedSize are replaced only on success.
            if (_error == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
		    return _error;
       }
       
       public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	   {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Values of 0 or above CURRVERSION become CURRVERSION; with both constants at 1, the
            // BASEVERSION check below cannot fail.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // iMapID and iLeftTime are written first as two Int32 values; the two prefixed names
            // follow.
            _error = destBuf.writeInt32(iMapID);
            if(TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = destBuf.writeInt32(iLeftTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            // Records where the length prefix goes and reserves 4 bytes for it, because the length
            // is known only after the string is written; the positional writeUInt32 further down
            // fills this slot.
            int size_ref_szAttackFamilyName = destBuf.getUsedSize();
            _error = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                 return _error;
            }
            int beginPos_szAttackFamilyName = destBuf.getUsedSize();

            // cstrlen counts the bytes before the first zero. A count of 48 or more leaves no room
            // for the terminator within the 48-byte limit, so at most 47 characters are accepted.
            int cur_len_szAttackFamilyName = TdrTypeUtil.cstrlen(szAttackFamilyName);
            if (cur_len_szAttackFamilyName >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            _error = destBuf.writeCString(szAttackFamilyName, cur_len_szAttackFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            // A zero byte follows the cur_len characters passed to writeCString, and it is counted
            // in the prefix computed below.
            _error = destBuf.writeUInt8((byte)0);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            int endPos_szAttackFamilyName = destBuf.getUsedSize();

            // The prefix is the number of bytes written after the reserved slot. For a 3-character
            // name such as "abc", that is 3 + 1 = 4, and unpack's check that the prefix equals
            // cstrlen + 1 accepts exactly this value.
            int LeftSize_szAttackFamilyName = endPos_szAttackFamilyName - beginPos_szAttackFamilyName;
            _error = destBuf.writeUInt32((UInt32) LeftSize_szAttackFamilyName, size_ref_szAttackFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                 return _error;
            }
            

            // The second name repeats the reserve, write and back-fill sequence, so its prefix
            // slot starts right after the first name's zero byte.
            int size_ref_szDefenceFamilyName = destBuf.getUsedSize();
            _error = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                 return _error;
            }
            int beginPos_szDefenceFamilyName = destBuf.getUsedSize();

            int cur_len_szDefenceFamilyName = TdrTypeUtil.cstrlen(szDefenceFamilyName);
            if (cur_len_szDefenceFamilyName >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            _error = destBuf.writeCString(szDefenceFamilyName, cur_len_szDefenceFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = destBuf.writeUInt8((byte)0);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            int endPos_szDefenceFamilyName = destBuf.getUsedSize();

            int LeftSize_szDefenceFamilyName = endPos_szDefenceFamilyName - beginPos_szDefenceFamilyName;
            _error = destBuf.writeUInt32((UInt32) LeftSize_szDefenceFamilyName, size_ref_szDefenceFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                 return _error;
            }
            
		    return _error;
	   }

      public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
      {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

		    return _error;
      }

       public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
	   {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            
            // The same cutVer handling as in pack: 0 or values above 1 become 1, and no value is
            // rejected while both constants equal 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = srcBuf.readInt32(ref iMapID);
            if(TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = srcBuf.readInt32(ref iLeftTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            // The first name's length prefix is read before its bytes; it must include the
            // terminator, as pack wrote it.
            UInt32 LeftSize_szAttackFamilyName = 0;
            _error = srcBuf.readUInt32(ref LeftSize_szAttackFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            // Refuses a prefix that claims more bytes than remain, so the string read below is
            // attempted only when the buffer holds that many bytes.
            if (LeftSize_szAttackFamilyName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The array is replaced only when the prefix is longer than it and still within 48. A
            // default 48-byte array is therefore never replaced here, and a prefix over 48 returns
            // TDR_ERR_STR_LEN_TOO_BIG.
            if (LeftSize_szAttackFamilyName > szAttackFamilyName.GetLength(0)) 
            {
                if (LeftSize_szAttackFamilyName <= LENGTH_szAttackFamilyName)
                {
                    szAttackFamilyName = new byte[LeftSize_szAttackFamilyName];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            
            // A prefix of 0 is rejected, because even an empty name needs its terminator and the
            // check below indexes LeftSize - 1.
            if (1 > LeftSize_szAttackFamilyName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            _error = srcBuf.readCString(ref szAttackFamilyName, (int)LeftSize_szAttackFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            // The last byte of the read range must be the zero terminator.
            if(szAttackFamilyName[LeftSize_szAttackFamilyName - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // cstrlen + 1 must equal the prefix, so a zero may appear only at the end. With prefix
            // 4, 'a','b','c',0 passes; 'a',0,'c',0 gives cstrlen 1, and 1 + 1 = 2 fails with
            // TDR_ERR_STR_LEN_CONFLICT.
            int __len_szAttackFamilyName = TdrTypeUtil.cstrlen(szAttackFamilyName)+1;
            if (LeftSize_szAttackFamilyName != __len_szAttackFamilyName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            // The defence name goes through the same prefix, bounds, size, terminator and length
            // checks, in the same order.
            UInt32 LeftSize_szDefenceFamilyName = 0;
            _error = srcBuf.readUInt32(ref LeftSize_szDefenceFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            if (LeftSize_szDefenceFamilyName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (LeftSize_szDefenceFamilyName > szDefenceFamilyName.GetLength(0)) 
            {
                if (LeftSize_szDefenceFamilyName <= LENGTH_szDefenceFamilyName)
                {
                    szDefenceFamilyName = new byte[LeftSize_szDefenceFamilyName];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            
            if (1 > LeftSize_szDefenceFamilyName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            _error = srcBuf.readCString(ref szDefenceFamilyName, (int)LeftSize_szDefenceFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            if(szDefenceFamilyName[LeftSize_szDefenceFamilyName - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int __len_szDefenceFamilyName = TdrTypeUtil.cstrlen(szDefenceFamilyName)+1;
            if (LeftSize_szDefenceFamilyName != __len_szDefenceFamilyName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
		    return _error;
	   }

      /// <summary>
      /// Like unpack, validates the array and reports usedSize whether or not loading succeeds.
      /// </summary>
      public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
      {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

		    return _error;
      }

       public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	   {
            // Calls disableEndian before any read, unlike unpack.
            srcBuf.disableEndian();

            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }          
            _error = srcBuf.readInt32(ref iMapID);
            if(TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = srcBuf.readInt32(ref iLeftTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            // load takes each name as exactly 48 bytes with no length prefix. The array is
            // replaced only if it is shorter than 48, and then 48 bytes are read into it.
            int cur_len_szAttackFamilyName = 48;
            if (szAttackFamilyName.GetLength(0) < cur_len_szAttackFamilyName)
            {
                szAttackFamilyName = new byte[LENGTH_szAttackFamilyName];
            }
            
            // Unlike unpack, no terminator or length check follows, so whatever 48 bytes are
            // present are taken as the name.
            _error = srcBuf.readCString(ref szAttackFamilyName, cur_len_szAttackFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            int cur_len_szDefenceFamilyName = 48;
            if (szDefenceFamilyName.GetLength(0) < cur_len_szDefenceFamilyName)
            {
                szDefenceFamilyName = new byte[LENGTH_szDefenceFamilyName];
            }
            
            // The defence name is read the same way, as the next 48 bytes straight after the
            // attack name's block.
            _error = srcBuf.readCString(ref szDefenceFamilyName, cur_len_szDefenceFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
		    return _error;
	   }

       public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
       {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType _error = visualize(ref destBuf,indent,separator);
            buffer = destBuf.getVisualBuf();
		    return _error;
       }

       public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator)
       {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            // The integers are printed in decimal.
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                 "[iMapID]", "{0:d}", iMapID);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                 "[iLeftTime]", "{0:d}", iLeftTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            // The names are passed as byte arrays to printString rather than formatted with
            // printVariable.
            _error = TdrBufUtil.printString(ref destBuf, indent, separator,
                 "[szAttackFamilyName]", szAttackFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = TdrBufUtil.printString(ref destBuf, indent, separator,
                 "[szDefenceFamilyName]", szDefenceFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            

		    return _error;
       }

       /// <summary>
       /// Wraps the array and defers to the overload below, which returns
       /// TDR_ERR_HAVE_NOT_SET_SIZEINFO every time and never sets sizeInfo.
       /// </summary>
       public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
       {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = getSizeInfo(srcBuf, ref sizeInfo);
            
		    return _error;
       }

       public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
       {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
       }
   }
}
