/*
 * Defines three message types that turn their public fields into a byte stream and back, and
 * render them as text. For each type, the byte[] overloads of pack, unpack and load wrap the
 * caller's array in a TdrWriteBuf or TdrReadBuf and pass it to the buffer overloads. Those
 * overloads walk the fields in a fixed order and stop at the first code other than TDR_NO_ERROR.
 * pack and unpack use a compact form: a string carries a 4-byte length prefix, and a list carries
 * only its counted entries. load instead reads a fixed layout holding the full string and list
 * capacity, while visualize prints fields in declaration order.
 */
using System;
namespace net{
  /// <summary>
  /// Message with a role name, role id, type and command bytes, an X/Z position, and up to 30
  /// family ids. bCnt says how many leading entries of ullFamilyList take part in pack, unpack and
  /// visualize.
  /// </summary>
  public class CSNotifyWarCmd : IPackable, IUnpackable, tsf4g_csharp_interface 
  {
      /// <summary>
      /// Zero-terminated byte string held in a 48-byte array. pack accepts at most 47 bytes before
      /// the first zero, so the terminator always fits.
      /// </summary>
      public byte[] szRoleName;
      public UInt64 ullRoleID;
      public SByte iType;
      public SByte iCmdID;
      public Int32 iPosX;
      public Int32 iPosZ;
      /// <summary>
      /// Count of used entries in ullFamilyList. pack, unpack and visualize return an error unless
      /// it lies from 0 to 30, while load stores whatever byte it reads.
      /// </summary>
      public SByte bCnt;
      /// <summary>
      /// Capacity of 30 is set by the constructor. unpack only replaces the array when it is
      /// shorter than bCnt, and entries past bCnt keep earlier values.
      /// </summary>
      public UInt64[] ullFamilyList;

      public static readonly UInt32  BASEVERSION = 1;
      public static readonly UInt32  CURRVERSION = 1;
      /// <summary>
      /// Upper bound that unpack applies when it has to grow szRoleName, and the size load
      /// reallocates to.
      /// </summary>
      public static readonly UInt32  LENGTH_szRoleName = 48;

      /// <summary>
      /// Allocates the fixed capacities that pack, unpack and load expect. Every scalar field
      /// starts at zero.
      /// </summary>
      public  CSNotifyWarCmd()
      {
          szRoleName = new byte[48];
          ullFamilyList = new UInt64[30];
      }

      /// <summary>
      /// Returns success without touching any field.
      /// </summary>
      public TdrError.ErrorType construct() 
      {
          TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      
          return ret;
      }

      public TdrError.ErrorType pack(ref  Byte[] buffer, Int32 size, 
           ref  Int32 usedSize, UInt32 cutVer  )
      {
          // A zero-length array is rejected, as is a size larger than the array. A smaller size
          // limits how much of the array the writer may use.
          if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
          {
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
          }
          TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
          TdrError.ErrorType ret = pack(ref destBuf, cutVer);
          // buffer and usedSize are written back only on success, so on any error the caller's
          // usedSize keeps its old value.
          if(TdrError.ErrorType.TDR_NO_ERROR == ret)
          {
              buffer = destBuf.getBeginPtr();
              usedSize = destBuf.getUsedSize();
          }

          return ret;
      }

      /// <summary>
      /// Compact layout: 4-byte length, name bytes plus a zero, 8-byte role id, type, command, two
      /// 4-byte positions, count byte, then 8 bytes per counted id. For the name "Bob" and bCnt 2,
      /// that is 4+4+8+1+1+4+4+1+16 = 43 bytes.
      /// </summary>
      public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer  )
      {
          TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

          // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. With both constants at
          // 1, every cutVer ends as 1 and the next check passes.
          if(0 == cutVer || CURRVERSION < cutVer)
          {
              cutVer = CURRVERSION;
          }
          if(BASEVERSION > cutVer)
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

          // Remembers where the length prefix goes and skips 4 bytes for it. The value is only
          // known after the string is written, and it is back-patched below.
          Int32 iPkgLenPos = destBuf.getUsedSize();
          ret = destBuf.reserve(4);
          if(TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
              return ret;
          }
          Int32 iCalcStart = destBuf.getUsedSize();

          // cstrlen counts the bytes before the first zero. A result of 48 means the array has no
          // terminator inside it, and a result of 47 still leaves room for the zero written below.
          Int32 _szRoleName_size = TdrTypeUtil.cstrlen(szRoleName);
          if (48 <= _szRoleName_size)
          {
             return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
          }
          ret = destBuf.writeCString(szRoleName, _szRoleName_size);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }
          // The terminator is written explicitly, because writeCString is given only the counted
          // bytes.
          ret = destBuf.writeUInt8((Byte)0);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          // The length covers the string and its terminator but not the prefix itself, so "Bob"
          // gives 4.
          Int32 iLenExHostOrder = destBuf.getUsedSize() - iCalcStart;
          // Writes the length into the reserved slot at iPkgLenPos without moving the write
          // position, so the following fields continue after the string.
          ret = destBuf.writeUInt32((UInt32)iLenExHostOrder,iPkgLenPos);
          if(TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
              return ret;
          }

          ret = destBuf.writeUInt64( ullRoleID);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = destBuf.writeInt8( iType);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = destBuf.writeInt8( iCmdID);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = destBuf.writeInt32( iPosX);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = destBuf.writeInt32( iPosZ);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          // The count byte goes into destBuf before it is range-checked. If a check below fails,
          // that byte is already written, and the byte[] overload then leaves the caller's buffer
          // and usedSize unchanged.
          ret = destBuf.writeInt8( bCnt);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }
          if (0 > bCnt)
          {
               return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
          }
          if(30 < bCnt)
          {
              return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
          }
          // The array can be shorter than bCnt only if a caller replaced it. Failing here keeps
          // the loop below from indexing past its end.
          if(ullFamilyList.Length < bCnt)
          {
              return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
          }
          // Only the first bCnt ids are sent, so an unpacking peer learns the length from the
          // count byte alone.
          for(Int32 i = 0; i < bCnt; ++i)
          {
              ret = destBuf.writeUInt64( ullFamilyList[i]);
              if (TdrError.ErrorType.TDR_NO_ERROR != ret)
              {
                 return ret;
              }
          }

          return ret;
      }

      /// <summary>
      /// usedSize is set even on failure, and then shows how many bytes were consumed before
      /// reading stopped.
      /// </summary>
      public TdrError.ErrorType unpack(ref Byte[] buffer, Int32 size, 
           ref Int32 usedSize, UInt32 cutVer  )
      {
          if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
          {
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
          }
          TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
          TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
          usedSize = srcBuf.getUsedSize();

          return ret;
      }

      /// <summary>
      /// Reads fields in the same order pack writes them and validates the string and count as it
      /// goes. Fields read before a failure keep their new values.
      /// </summary>
      public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer  )
      {
          TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
          if(0 == cutVer || CURRVERSION < cutVer)
          {
              cutVer = CURRVERSION;
          }
          if(BASEVERSION > cutVer)
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

          UInt32 szRoleName_size = 0;
          // The 4-byte prefix holds the string length including its terminator.
          ret = srcBuf.readUInt32(ref szRoleName_size);
          if(TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
              return ret;
          }
          // Rejects a prefix claiming more bytes than remain, before any allocation or copy.
          if(szRoleName_size > (UInt32)srcBuf.getLeftSize())
          {
             return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
          }
          // The array grows only when the incoming length exceeds it and is at most 48. An
          // existing larger array is reused, so bytes past the new string keep older contents.
          if(szRoleName_size > szRoleName.GetLength(0))
          {
              if(szRoleName_size <= LENGTH_szRoleName)
              {
                  szRoleName = new  Byte[szRoleName_size];
              }
              else
              {
                  return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
              }
          }
          // A length of 0 cannot hold even the terminator.
          if(1 > szRoleName_size)
          {
             return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
          }
          ret = srcBuf.readCString(ref szRoleName, (Int32)szRoleName_size);
          if(TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
              return ret;
          }
          // The last byte read must be the terminator, so "Bob" must arrive as four bytes ending
          // in zero.
          if (0 !=  szRoleName [szRoleName_size -1])
          {
             return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
          }

          // Rejects embedded zeros. For bytes "Bo\0\0" with prefix 4, cstrlen gives 2, and 2+1 = 3
          // differs from 4.
          Int32 iCStrLen = TdrTypeUtil.cstrlen(szRoleName) + 1;
          if (szRoleName_size != iCStrLen)
          {
             return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
          }
          ret = srcBuf.readUInt64(ref ullRoleID);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readInt8(ref iType);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readInt8(ref iCmdID);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readInt32(ref iPosX);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readInt32(ref iPosZ);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readInt8(ref bCnt);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }
          // Same 0 to 30 range that pack enforces on the sending side.
          if (0 > bCnt)
          {
               return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
          }
          if(30 < bCnt)
          {
              return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
          }
          // With the constructor's 30-entry array this branch is not taken for a valid count. It
          // only allocates when a caller installed a shorter array.
          if(ullFamilyList.Length < bCnt)
          {
                ullFamilyList = new UInt64[bCnt];
          }
          for(Int32 i = 0; i < bCnt; ++i)
          {
              ret = srcBuf.readUInt64(ref ullFamilyList[i]);
              if (TdrError.ErrorType.TDR_NO_ERROR != ret)
              {
                 return ret;
              }
          }

          return ret;
      }

      /// <summary>
      /// Same buffer checks as unpack; usedSize is set whatever the result.
      /// </summary>
      public TdrError.ErrorType load(ref  Byte[] buffer, Int32 size, 
           ref  Int32 usedSize, UInt32 cutVer  )
      {
          if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
          {
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
          }
          TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
          TdrError.ErrorType ret = load(ref srcBuf, cutVer);
          usedSize = srcBuf.getUsedSize();

          return ret;
      }

      /// <summary>
      /// Fixed layout with no length prefix: 48 name bytes, 8, 1, 1, 4, 4, 1, then 30 ids of 8
      /// bytes, for 307 bytes in all. bCnt is stored as read and does not limit how many ids are
      /// consumed.
      /// </summary>
      public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer  )
      {
          // Switches off the read buffer's endian handling before any field is read. unpack never
          // makes this call.
          srcBuf.disableEndian();
          TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

          if(0 == cutVer || CURRVERSION < cutVer)
          {
              cutVer = CURRVERSION;
          }
          if(BASEVERSION > cutVer)
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

          // Exactly 48 bytes are copied whatever their content. The terminator and embedded-zero
          // checks that unpack applies are not made here.
          Int32 szRoleName_size = 48;
          if (szRoleName.GetLength(0) < szRoleName_size)
          {
              szRoleName = new  Byte[LENGTH_szRoleName];
          }
          ret = srcBuf.readCString(ref szRoleName, szRoleName_size);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readUInt64(ref ullRoleID);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readInt8(ref iType);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readInt8(ref iCmdID);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readInt32(ref iPosX);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readInt32(ref iPosZ);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readInt8(ref bCnt);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }
          if(ullFamilyList.Length < 30)
          {
                ullFamilyList = new UInt64[30];
          }
          // All 30 slots are read regardless of bCnt, since the fixed layout always reserves room
          // for the full list.
          for(Int32 i = 0; i < 30; ++i)
          {
              ret = srcBuf.readUInt64(ref ullFamilyList[i]);
              if (TdrError.ErrorType.TDR_NO_ERROR != ret)
              {
                 return ret;
              }
          }

          return ret;
      }

      /// <summary>
      /// buffer receives the rendered text even when rendering stopped early with an error.
      /// </summary>
      public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
      {
          TdrVisualBuf destBuf = new TdrVisualBuf();
          TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
          buffer = destBuf.getVisualBuf();

          return ret;
      }

      /// <summary>
      /// Prints each field with its bracketed name, in declaration order. Bytes are shown as two
      /// hex digits, while ids and positions are shown in decimal.
      /// </summary>
      public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
      {
          TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

          ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", szRoleName);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[ullRoleID]", "{0:d}", ullRoleID);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          // "0x{0:x2}" shows a byte as two hex digits, so an iType of 5 prints as 0x05.
          ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[iType]", "0x{0:x2}", iType);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[iCmdID]", "0x{0:x2}", iCmdID);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[iPosX]", "{0:d}", iPosX);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[iPosZ]", "{0:d}", iPosZ);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[bCnt]", "0x{0:x2}", bCnt);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }
          // The count is range-checked only after the earlier fields are already in destBuf. A bad
          // count therefore leaves partial text behind.
          if (0 > bCnt)
          {
               return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
          }
          if(30 < bCnt)
          {
              return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
          }
          // printArray writes the list header with bCnt. The loop then appends each counted id
          // followed by a space, and the line is closed with the separator.
          ret = TdrBufUtil.printArray(ref destBuf,indent,separator, "[ullFamilyList]", bCnt);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }
          for(Int32 i = 0; i < bCnt; ++i)
          {
              ret = destBuf.sprintf("{0:d} ", ullFamilyList[i]);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }
          }
          ret = destBuf.sprintf("{0}", separator);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          return ret;
      }

      /// <summary>
      /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or a size past its end.
      /// Otherwise it delegates to the reader overload.
      /// </summary>
      public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref UInt32 sizeInfo)
      {
          if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
          {
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
          }
          TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
          TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

          return ret;
      }

      /// <summary>
      /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, because this
      /// type defines no size field.
      /// </summary>
      public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
      {
          return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
      }

  }

  /// <summary>
  /// Message carrying a command id, a family name, an X/Z position, a type byte and up to 30 family
  /// ids. The command id comes first on the wire, ahead of the length-prefixed name.
  /// </summary>
  public class CSResWarCmd : IPackable, IUnpackable, tsf4g_csharp_interface 
  {
      public SByte iCmdID;
      /// <summary>
      /// Zero-terminated byte string in a 48-byte array, with the same 47-byte limit in pack as
      /// szRoleName above.
      /// </summary>
      public byte[] szFamilyName;
      public Int32 iPosX;
      public Int32 iPosZ;
      public SByte iType;
      /// <summary>
      /// Count of used entries in ullFamilyList. pack, unpack and visualize require it to lie from
      /// 0 to 30.
      /// </summary>
      public SByte bCnt;
      public UInt64[] ullFamilyList;

      public static readonly UInt32  BASEVERSION = 1;
      public static readonly UInt32  CURRVERSION = 1;
      public static readonly UInt32  LENGTH_szFamilyName = 48;

      /// <summary>
      /// Allocates the 48-byte name and 30-entry list that the packing code expects, and leaves
      /// scalars at zero.
      /// </summary>
      public  CSResWarCmd()
      {
          szFamilyName = new byte[48];
          ullFamilyList = new UInt64[30];
      }

      public TdrError.ErrorType construct() 
      {
          TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      
          return ret;
      }

      public TdrError.ErrorType pack(ref  Byte[] buffer, Int32 size, 
           ref  Int32 usedSize, UInt32 cutVer  )
      {
          if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
          {
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
          }
          // Writes through a TdrWriteBuf over the caller's array and copies buffer and usedSize
          // back only on success.
          TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
          TdrError.ErrorType ret = pack(ref destBuf, cutVer);
          if(TdrError.ErrorType.TDR_NO_ERROR == ret)
          {
              buffer = destBuf.getBeginPtr();
              usedSize = destBuf.getUsedSize();
          }

          return ret;
      }

      /// <summary>
      /// Compact layout: command byte, 4-byte length, name plus a zero, two 4-byte positions, type,
      /// count, then 8 bytes per counted id. For "Bob" with bCnt 2, that is 1+4+4+4+4+1+1+16 = 35
      /// bytes.
      /// </summary>
      public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer  )
      {
          TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

          if(0 == cutVer || CURRVERSION < cutVer)
          {
              cutVer = CURRVERSION;
          }
          if(BASEVERSION > cutVer)
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

          ret = destBuf.writeInt8( iCmdID);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          // The length slot follows the command byte, so in an empty buffer the prefix sits at
          // offset 1 and the name starts at offset 5.
          Int32 iPkgLenPos = destBuf.getUsedSize();
          ret = destBuf.reserve(4);
          if(TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
              return ret;
          }
          Int32 iCalcStart = destBuf.getUsedSize();

          // Fails at 48 bytes or more before the first zero, so that the terminator written next
          // still fits the receiver's 48-byte limit.
          Int32 _szFamilyName_size = TdrTypeUtil.cstrlen(szFamilyName);
          if (48 <= _szFamilyName_size)
          {
             return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
          }
          ret = destBuf.writeCString(szFamilyName, _szFamilyName_size);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }
          ret = destBuf.writeUInt8((Byte)0);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          // The length counts name bytes plus the terminator and excludes the 4-byte prefix
          // itself.
          Int32 iLenExHostOrder = destBuf.getUsedSize() - iCalcStart;
          ret = destBuf.writeUInt32((UInt32)iLenExHostOrder,iPkgLenPos);
          if(TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
              return ret;
          }

          ret = destBuf.writeInt32( iPosX);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = destBuf.writeInt32( iPosZ);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = destBuf.writeInt8( iType);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          // The count byte is written before its range checks, so a failing count leaves that byte
          // in destBuf.
          ret = destBuf.writeInt8( bCnt);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }
          if (0 > bCnt)
          {
               return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
          }
          if(30 < bCnt)
          {
              return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
          }
          if(ullFamilyList.Length < bCnt)
          {
              return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
          }
          for(Int32 i = 0; i < bCnt; ++i)
          {
              ret = destBuf.writeUInt64( ullFamilyList[i]);
              if (TdrError.ErrorType.TDR_NO_ERROR != ret)
              {
                 return ret;
              }
          }

          return ret;
      }

      /// <summary>
      /// usedSize reports how far reading got, even when unpack fails.
      /// </summary>
      public TdrError.ErrorType unpack(ref Byte[] buffer, Int32 size, 
           ref Int32 usedSize, UInt32 cutVer  )
      {
          if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
          {
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
          }
          TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
          TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
          usedSize = srcBuf.getUsedSize();

          return ret;
      }

      /// <summary>
      /// Reads the command byte first, then the length-prefixed name, mirroring pack. Each earlier
      /// field keeps the value it read if a later step fails.
      /// </summary>
      public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer  )
      {
          TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
          if(0 == cutVer || CURRVERSION < cutVer)
          {
              cutVer = CURRVERSION;
          }
          if(BASEVERSION > cutVer)
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

          ret = srcBuf.readInt8(ref iCmdID);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          UInt32 szFamilyName_size = 0;
          ret = srcBuf.readUInt32(ref szFamilyName_size);
          if(TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
              return ret;
          }
          // A prefix larger than the bytes left fails before the name array is touched.
          if(szFamilyName_size > (UInt32)srcBuf.getLeftSize())
          {
             return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
          }
          // Grows the name array only up to 48 bytes. A longer prefix is refused, and a shorter
          // one reuses the current array.
          if(szFamilyName_size > szFamilyName.GetLength(0))
          {
              if(szFamilyName_size <= LENGTH_szFamilyName)
              {
                  szFamilyName = new  Byte[szFamilyName_size];
              }
              else
              {
                  return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
              }
          }
          if(1 > szFamilyName_size)
          {
             return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
          }
          ret = srcBuf.readCString(ref szFamilyName, (Int32)szFamilyName_size);
          if(TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
              return ret;
          }
          // The final byte must be zero and cstrlen+1 must equal the prefix. Together these reject
          // both a missing terminator and an embedded zero.
          if (0 !=  szFamilyName [szFamilyName_size -1])
          {
             return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
          }

          Int32 iCStrLen = TdrTypeUtil.cstrlen(szFamilyName) + 1;
          if (szFamilyName_size != iCStrLen)
          {
             return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
          }
          ret = srcBuf.readInt32(ref iPosX);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readInt32(ref iPosZ);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readInt8(ref iType);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readInt8(ref bCnt);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }
          if (0 > bCnt)
          {
               return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
          }
          if(30 < bCnt)
          {
              return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
          }
          // Reallocation only happens if the list array is shorter than the valid count. Slots
          // past bCnt keep whatever they held before.
          if(ullFamilyList.Length < bCnt)
          {
                ullFamilyList = new UInt64[bCnt];
          }
          for(Int32 i = 0; i < bCnt; ++i)
          {
              ret = srcBuf.readUInt64(ref ullFamilyList[i]);
              if (TdrError.ErrorType.TDR_NO_ERROR != ret)
              {
                 return ret;
              }
          }

          return ret;
      }

      /// <summary>
      /// Wraps the caller's array for the fixed-layout reader and reports bytes consumed even on
      /// failure.
      /// </summary>
      public TdrError.ErrorType load(ref  Byte[] buffer, Int32 size, 
           ref  Int32 usedSize, UInt32 cutVer  )
      {
          if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
          {
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
          }
          TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
          TdrError.ErrorType ret = load(ref srcBuf, cutVer);
          usedSize = srcBuf.getUsedSize();

          return ret;
      }

      /// <summary>
      /// Fixed layout: command byte, 48 name bytes, 4, 4, 1, 1, then 30 ids of 8 bytes, for 299
      /// bytes in all. Neither the name's terminator nor bCnt's range is checked here.
      /// </summary>
      public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer  )
      {
          // Turns off the read buffer's endian handling first, as in the other load methods.
          srcBuf.disableEndian();
          TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

          if(0 == cutVer || CURRVERSION < cutVer)
          {
              cutVer = CURRVERSION;
          }
          if(BASEVERSION > cutVer)
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

          ret = srcBuf.readInt8(ref iCmdID);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          Int32 szFamilyName_size = 48;
          if (szFamilyName.GetLength(0) < szFamilyName_size)
          {
              szFamilyName = new  Byte[LENGTH_szFamilyName];
          }
          ret = srcBuf.readCString(ref szFamilyName, szFamilyName_size);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readInt32(ref iPosX);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readInt32(ref iPosZ);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readInt8(ref iType);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readInt8(ref bCnt);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }
          // Ensures room for all 30 slots, since the loop below reads every one of them regardless
          // of bCnt.
          if(ullFamilyList.Length < 30)
          {
                ullFamilyList = new UInt64[30];
          }
          for(Int32 i = 0; i < 30; ++i)
          {
              ret = srcBuf.readUInt64(ref ullFamilyList[i]);
              if (TdrError.ErrorType.TDR_NO_ERROR != ret)
              {
                 return ret;
              }
          }

          return ret;
      }

      public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
      {
          TdrVisualBuf destBuf = new TdrVisualBuf();
          TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
          buffer = destBuf.getVisualBuf();

          return ret;
      }

      /// <summary>
      /// Field order follows pack, with iCmdID printed first. The list shows only the first bCnt
      /// ids, space-separated, and ends with the separator.
      /// </summary>
      public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
      {
          TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

          ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[iCmdID]", "0x{0:x2}", iCmdID);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFamilyName]", szFamilyName);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[iPosX]", "{0:d}", iPosX);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[iPosZ]", "{0:d}", iPosZ);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[iType]", "0x{0:x2}", iType);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[bCnt]", "0x{0:x2}", bCnt);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }
          // The earlier fields are already in destBuf when this check fails, so the text stays
          // partial.
          if (0 > bCnt)
          {
               return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
          }
          if(30 < bCnt)
          {
              return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
          }
          ret = TdrBufUtil.printArray(ref destBuf,indent,separator, "[ullFamilyList]", bCnt);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }
          for(Int32 i = 0; i < bCnt; ++i)
          {
              ret = destBuf.sprintf("{0:d} ", ullFamilyList[i]);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }
          }
          ret = destBuf.sprintf("{0}", separator);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          return ret;
      }

      /// <summary>
      /// Rejects an empty array or an oversized size; otherwise it delegates.
      /// </summary>
      public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref UInt32 sizeInfo)
      {
          if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
          {
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
          }
          TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
          TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

          return ret;
      }

      /// <summary>
      /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is never assigned.
      /// </summary>
      public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
      {
          return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
      }

  }

  /// <summary>
  /// Message with a state byte, two 4-byte time values and two unsigned bytes. With no strings or
  /// lists, pack, unpack and load all use the same 11-byte sequence: 1+4+4+1+1.
  /// </summary>
  public class CSNotifyWarState : IPackable, IUnpackable, tsf4g_csharp_interface 
  {
      public SByte iState;
      public Int32 iStartTime;
      public Int32 iWarTime;
      public Byte bAttackCountry;
      public Byte bTargetCountry;

      public static readonly UInt32  BASEVERSION = 1;
      public static readonly UInt32  CURRVERSION = 1;

      /// <summary>
      /// Nothing to allocate, and every field starts at zero.
      /// </summary>
      public  CSNotifyWarState()
      {
      }

      public TdrError.ErrorType construct() 
      {
          TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      
          return ret;
      }

      public TdrError.ErrorType pack(ref  Byte[] buffer, Int32 size, 
           ref  Int32 usedSize, UInt32 cutVer  )
      {
          if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
          {
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
          }
          // Writes into the caller's array through a TdrWriteBuf, updating buffer and usedSize
          // only when packing succeeds.
          TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
          TdrError.ErrorType ret = pack(ref destBuf, cutVer);
          if(TdrError.ErrorType.TDR_NO_ERROR == ret)
          {
              buffer = destBuf.getBeginPtr();
              usedSize = destBuf.getUsedSize();
          }

          return ret;
      }

      /// <summary>
      /// No length prefix or count is involved, so an encoded value is always 11 bytes when every
      /// write succeeds.
      /// </summary>
      public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer  )
      {
          TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

          if(0 == cutVer || CURRVERSION < cutVer)
          {
              cutVer = CURRVERSION;
          }
          if(BASEVERSION > cutVer)
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

          ret = destBuf.writeInt8( iState);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = destBuf.writeInt32( iStartTime);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = destBuf.writeInt32( iWarTime);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          // Both countries are written as unsigned bytes, so values from 0 to 255 round-trip,
          // whereas iState is signed.
          ret = destBuf.writeUInt8( bAttackCountry);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = destBuf.writeUInt8( bTargetCountry);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          return ret;
      }

      public TdrError.ErrorType unpack(ref Byte[] buffer, Int32 size, 
           ref Int32 usedSize, UInt32 cutVer  )
      {
          if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
          {
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
          }
          // usedSize is set from the reader whether or not unpack succeeded.
          TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
          TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
          usedSize = srcBuf.getUsedSize();

          return ret;
      }

      /// <summary>
      /// Reads the five fields in pack's order. Any fields read before a failing read keep their
      /// new values.
      /// </summary>
      public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer  )
      {
          TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
          if(0 == cutVer || CURRVERSION < cutVer)
          {
              cutVer = CURRVERSION;
          }
          if(BASEVERSION > cutVer)
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

          ret = srcBuf.readInt8(ref iState);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readInt32(ref iStartTime);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readInt32(ref iWarTime);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readUInt8(ref bAttackCountry);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readUInt8(ref bTargetCountry);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          return ret;
      }

      public TdrError.ErrorType load(ref  Byte[] buffer, Int32 size, 
           ref  Int32 usedSize, UInt32 cutVer  )
      {
          if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
          {
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
          }
          // Same buffer checks as unpack; usedSize is set whatever the result.
          TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
          TdrError.ErrorType ret = load(ref srcBuf, cutVer);
          usedSize = srcBuf.getUsedSize();

          return ret;
      }

      public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer  )
      {
          // The only difference from unpack is this endian switch. The field sequence read
          // afterward is identical.
          srcBuf.disableEndian();
          TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

          if(0 == cutVer || CURRVERSION < cutVer)
          {
              cutVer = CURRVERSION;
          }
          if(BASEVERSION > cutVer)
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

          ret = srcBuf.readInt8(ref iState);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readInt32(ref iStartTime);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readInt32(ref iWarTime);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readUInt8(ref bAttackCountry);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = srcBuf.readUInt8(ref bTargetCountry);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          return ret;
      }

      public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
      {
          // The text is copied into buffer even when rendering stops early.
          TdrVisualBuf destBuf = new TdrVisualBuf();
          TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
          buffer = destBuf.getVisualBuf();

          return ret;
      }

      public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
      {
          TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

          // Byte fields print as two hex digits, and the two time values print in decimal.
          ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[iState]", "0x{0:x2}", iState);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[iStartTime]", "{0:d}", iStartTime);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[iWarTime]", "{0:d}", iWarTime);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[bAttackCountry]", "0x{0:x2}", bAttackCountry);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[bTargetCountry]", "0x{0:x2}", bTargetCountry);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
             return ret;
          }

          return ret;
      }

      /// <summary>
      /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or a size past its end, and
      /// otherwise delegates.
      /// </summary>
      public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref UInt32 sizeInfo)
      {
          if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
          {
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
          }
          TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
          TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

          return ret;
      }

      /// <summary>
      /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
      /// </summary>
      public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
      {
          return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
      }

  }

}
