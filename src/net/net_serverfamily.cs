/*
 * Converts three family records to and from byte buffers through the Tdr buffer types, and each
 * class offers the same set of entry points. ServerFamilyInfo holds one nested
 * ServerFamilyMemberDetail and passes every operation to it. FamilyBriefInfo and MergeFamilyInfo
 * write and read their own fields in a fixed order. pack and unpack give the two name strings a
 * length prefix and a closing 0 byte, while load reads the same fields with each name as a fixed
 * 48-byte block, after calling disableEndian on the read buffer. Each operation first clamps the
 * requested cut version and stops at the first error code a step returns.
 */
using System;
namespace net
{
/// <summary>
/// Record with a single nested member-detail field and a version range of 1 to 14. Every
/// serialization method passes the clamped cut version and the same buffer straight to the nested
/// record, so its bytes are exactly what that record produces.
/// </summary>
public class ServerFamilyInfo : IPackable, IUnpackable , tsf4g_csharp_interface
{
  /// <summary>
  /// Created in the constructor and dereferenced by every method without a null check, so it must
  /// keep holding an instance.
  /// </summary>
  public net.ServerFamilyMemberDetail stSelfData;
  public ServerFamilyInfo()
  {
     stSelfData = new net.ServerFamilyMemberDetail();
  }
  /// <summary>
  /// Each method clamps cutVer into the range BASEVERSION..CURRVERSION before using it.
  /// </summary>
  public static readonly uint BASEVERSION = 1;
  public static readonly uint CURRVERSION = 14;
  /// <summary>
  /// Does no work and reports success, leaving stSelfData as it is.
  /// </summary>
  public TdrError.ErrorType construct()
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    return ret;
  }
  /// <summary>
  /// Rejects a null or empty array, or a size larger than the array, before any writing. usedSize
  /// is assigned only when the pack succeeds, so after an error it keeps the caller's value.
  /// </summary>
  public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    if(null==buffer || 0==buffer.GetLength(0) || size>buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    TdrError.ErrorType ret = pack(ref destBuf, cutVer);
    if(ret == TdrError.ErrorType.TDR_NO_ERROR)
    {
      buffer = destBuf.getBeginPtr();
      usedSize = destBuf.getUsedSize();
    }
    return ret;
  }

  /// <summary>
  /// Clamps cutVer so that 0 or anything above 14 becomes 14: 0 gives 14, 20 gives 14, and 5 stays
  /// 5. The clamped value goes to the nested record, and its error code is returned unchanged.
  /// </summary>
  public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
     if (cutVer == 0 || ServerFamilyInfo.CURRVERSION < cutVer)
     {
        cutVer = ServerFamilyInfo.CURRVERSION;
     }
     if(ServerFamilyInfo.BASEVERSION>cutVer)
     {
       return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }
     ret = this.stSelfData.pack(ref destBuf, cutVer);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     return ret;
  }
  /// <summary>
  /// Uses the same buffer checks as pack. usedSize is assigned whether or not the read succeeds, so
  /// after an error it shows how far reading got before it stopped.
  /// </summary>
  public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    if(null==buffer || 0==buffer.GetLength(0) || size>buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return ret;
  }

  /// <summary>
  /// Uses the same cutVer clamping as pack. The nested record reads from srcBuf and advances its
  /// position for any caller that reads further fields after this one.
  /// </summary>
  public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
     if (cutVer == 0 || ServerFamilyInfo.CURRVERSION < cutVer)
     {
        cutVer = ServerFamilyInfo.CURRVERSION;
     }
     if(ServerFamilyInfo.BASEVERSION>cutVer)
     {
       return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }
     ret = this.stSelfData.unpack(ref srcBuf, cutVer);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     return ret;
  }

  /// <summary>
  /// Uses the same buffer checks as unpack. usedSize is set even on failure.
  /// </summary>
  public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    if(null==buffer || 0==buffer.GetLength(0) || size>buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType ret = load(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return ret;
  }

  public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
  {
   TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
     // Called on the caller's buffer before anything is read, so the nested load receives the
     // buffer in this state. No shown code switches it back afterwards.
     srcBuf.disableEndian();
     if (cutVer == 0 || ServerFamilyInfo.CURRVERSION < cutVer)
     {
        cutVer = ServerFamilyInfo.CURRVERSION;
     }
     if(ServerFamilyInfo.BASEVERSION>cutVer)
     {
       return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }
     ret = this.stSelfData.load(ref srcBuf, cutVer);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     return ret;
  }

  /// <summary>
  /// Builds the text in a fresh TdrVisualBuf and always copies it into buffer, so after an error
  /// buffer holds the text produced up to the failing field.
  /// </summary>
  public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
  {
    TdrVisualBuf destBuf = new TdrVisualBuf();
    TdrError.ErrorType ret = visualize (ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf();
    return ret;
  }

  /// <summary>
  /// Prints a [stSelfData] label and then the nested fields. A non-negative indent is raised by one
  /// so the nested lines sit one level deeper, for example indent 2 becomes 3. A negative indent is
  /// passed through unchanged.
  /// </summary>
  public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
     ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSelfData]", true);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     if (0 > indent)
     {
       ret = this.stSelfData.visualize(ref destBuf, indent, separator);
     }
     else
     {
        ret = this.stSelfData.visualize(ref destBuf, indent + 1, separator);
     }
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     return ret;
  }

  /// <summary>
  /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or a size past its end. Otherwise
  /// it returns what the TdrReadBuf overload returns.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
  {
    if(0==buffer.GetLength(0) || size>buffer.GetLength(0))
    {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
    return ret;
  }
  /// <summary>
  /// Reads nothing and leaves sizeInfo untouched. It always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
  {
     return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
  }
}
/// <summary>
/// pack writes these fields in order: ullFamilyGID (8 bytes); szFamilyName as a 4-byte length, the
/// text and a 0 byte; bLevel (1); szMasterRoleName in the same form; ullMasterRoleID (8);
/// bRecruitStat (1); shMemberNum (2); shTotalMemberNum (2). unpack reads that order back.
/// </summary>
public class FamilyBriefInfo : IPackable, IUnpackable , tsf4g_csharp_interface
{
  public ulong ullFamilyGID;
  /// <summary>
  /// Holds NUL-terminated text. pack rejects a cstrlen of 48 or more, so at most 47 text bytes and
  /// the terminator go on the wire.
  /// </summary>
  public byte[] szFamilyName;
  public byte bLevel;
  public byte[] szMasterRoleName;
  public ulong ullMasterRoleID;
  public byte bRecruitStat;
  /// <summary>
  /// Both counts are signed 16-bit values and are written with writeInt16, so each takes 2 bytes.
  /// </summary>
  public short shMemberNum;
  public short shTotalMemberNum;
  public FamilyBriefInfo()
  {
     // The arrays match LENGTH_szFamilyName and LENGTH_szMasterRoleName. unpack only replaces them
     // when they have become shorter than a declared length.
     szFamilyName = new byte[48];
     szMasterRoleName = new byte[48];
  }
  public static readonly uint BASEVERSION = 1;
  /// <summary>
  /// Both versions are 1, so after clamping every call runs with cutVer 1: an input of 0 or 7 both
  /// become 1.
  /// </summary>
  public static readonly uint CURRVERSION = 1;
  public static readonly uint LENGTH_szFamilyName= 48;
  public static readonly uint LENGTH_szMasterRoleName= 48;
  public TdrError.ErrorType construct()
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    return ret;
  }
  /// <summary>
  /// Uses the same buffer checks and success-only usedSize assignment as the other byte[] pack
  /// overloads.
  /// </summary>
  public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    if(null==buffer || 0==buffer.GetLength(0) || size>buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    TdrError.ErrorType ret = pack(ref destBuf, cutVer);
    if(ret == TdrError.ErrorType.TDR_NO_ERROR)
    {
      buffer = destBuf.getBeginPtr();
      usedSize = destBuf.getUsedSize();
    }
    return ret;
  }

  /// <summary>
  /// Writes the fields in declaration order and stops at the first failing write. Bytes already
  /// written stay in destBuf. For names of 3 and 5 characters the output is 8 + (4+4) + 1 + (4+6) +
  /// 8 + 1 + 2 + 2 = 40 bytes.
  /// </summary>
  public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
     if (cutVer == 0 || FamilyBriefInfo.CURRVERSION < cutVer)
     {
        cutVer = FamilyBriefInfo.CURRVERSION;
     }
     if(FamilyBriefInfo.BASEVERSION>cutVer)
     {
       return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }
     ret = destBuf.writeUInt64(this.ullFamilyGID);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     // The string length is not known yet, so its position is recorded and 4 bytes are reserved.
     // The real length is written back into that slot once the string is out.
     int szFamilyName_LenOffset = destBuf.getUsedSize();
     ret = destBuf.reserve(4);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     Int32 szFamilyName_StartOffset = destBuf.getUsedSize();
     int szFamilyName_RealLen = TdrTypeUtil.cstrlen(this.szFamilyName);
     // A cstrlen of 48 or more leaves no room for the terminator within the 48-byte limit, so the
     // pack ends with TDR_ERR_STR_LEN_TOO_BIG.
     if(szFamilyName_RealLen >=48)
     {
           return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
     }
     ret = destBuf.writeCString(this.szFamilyName, szFamilyName_RealLen);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     // The terminator is written separately because writeCString is given only the counted text
     // bytes.
     ret = destBuf.writeUInt8(0);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     // The length counts the text plus the terminator. For "abc", cstrlen is 3, four bytes follow
     // the slot, and 4 is patched in at szFamilyName_LenOffset.
     int szFamilyName_Len = destBuf.getUsedSize() - szFamilyName_StartOffset;
     ret = destBuf.writeUInt32((uint)szFamilyName_Len, szFamilyName_LenOffset);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = destBuf.writeUInt8(this.bLevel);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     // Uses the same reserve, write, terminate and back-patch sequence as szFamilyName.
     int szMasterRoleName_LenOffset = destBuf.getUsedSize();
     ret = destBuf.reserve(4);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     Int32 szMasterRoleName_StartOffset = destBuf.getUsedSize();
     int szMasterRoleName_RealLen = TdrTypeUtil.cstrlen(this.szMasterRoleName);
     if(szMasterRoleName_RealLen >=48)
     {
           return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
     }
     ret = destBuf.writeCString(this.szMasterRoleName, szMasterRoleName_RealLen);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = destBuf.writeUInt8(0);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     int szMasterRoleName_Len = destBuf.getUsedSize() - szMasterRoleName_StartOffset;
     ret = destBuf.writeUInt32((uint)szMasterRoleName_Len, szMasterRoleName_LenOffset);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = destBuf.writeUInt64(this.ullMasterRoleID);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = destBuf.writeUInt8(this.bRecruitStat);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     // The signed counts follow the one-byte bRecruitStat directly, with no padding between
     // fields.
     ret = destBuf.writeInt16(this.shMemberNum);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = destBuf.writeInt16(this.shTotalMemberNum);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     return ret;
  }
  /// <summary>
  /// Uses the same checks as the other unpack wrappers. usedSize is set even when reading fails.
  /// </summary>
  public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    if(null==buffer || 0==buffer.GetLength(0) || size>buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return ret;
  }

  /// <summary>
  /// Reads the layout pack writes and checks each string before accepting it. Fields are assigned
  /// as they are read, so a failure leaves earlier fields updated and later fields unchanged.
  /// </summary>
  public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
     if (cutVer == 0 || FamilyBriefInfo.CURRVERSION < cutVer)
     {
        cutVer = FamilyBriefInfo.CURRVERSION;
     }
     if(FamilyBriefInfo.BASEVERSION>cutVer)
     {
       return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }
     ret = srcBuf.readUInt64(ref this.ullFamilyGID);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     UInt32 szFamilyName_Len = 0;
     ret = srcBuf.readUInt32(ref szFamilyName_Len);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     // The declared length must fit in the unread part of srcBuf. A prefix of 10 with 6 bytes left
     // returns TDR_ERR_SHORT_BUF_FOR_READ.
     if ((int)szFamilyName_Len > srcBuf.getLeftSize())
     {
     return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
     }

     // An array shorter than the declared length is replaced by one of exactly that length when
     // the length is at most 48. A larger length returns TDR_ERR_STR_LEN_TOO_BIG. With the 48-byte
     // array from the constructor, only the over-48 case is reached.
     if((int)szFamilyName_Len > this.szFamilyName.GetLength(0))
     {
          if((int)szFamilyName_Len <= FamilyBriefInfo.LENGTH_szFamilyName)
         {
               this.szFamilyName= new byte[szFamilyName_Len];
         }
         else
         {
             return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
         }
     }
     // A zero length has no room for the terminator, so it is rejected before reading.
     if(1 > szFamilyName_Len)
     {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
     }
     ret = srcBuf.readCString(ref this.szFamilyName, (int)szFamilyName_Len);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
      // The last declared byte must be 0, and cstrlen + 1 must equal the length, so no earlier 0
      // byte is allowed. Bytes a,b,c,0 with length 4 pass. Bytes a,0,c,0 give cstrlen 1, and 2 is
      // not 4, so the result is TDR_ERR_STR_LEN_CONFLICT.
      if(this.szFamilyName[szFamilyName_Len-1] != 0)
      {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
      int szFamilyName_RealLen = TdrTypeUtil.cstrlen(this.szFamilyName) + 1;
      if(szFamilyName_Len != (Int32)szFamilyName_RealLen)
      {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
     ret = srcBuf.readUInt8(ref this.bLevel);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     // szMasterRoleName goes through the same prefix, room, size, terminator and length-match
     // checks as szFamilyName.
     UInt32 szMasterRoleName_Len = 0;
     ret = srcBuf.readUInt32(ref szMasterRoleName_Len);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     if ((int)szMasterRoleName_Len > srcBuf.getLeftSize())
     {
     return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
     }

     if((int)szMasterRoleName_Len > this.szMasterRoleName.GetLength(0))
     {
          if((int)szMasterRoleName_Len <= FamilyBriefInfo.LENGTH_szMasterRoleName)
         {
               this.szMasterRoleName= new byte[szMasterRoleName_Len];
         }
         else
         {
             return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
         }
     }
     if(1 > szMasterRoleName_Len)
     {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
     }
     ret = srcBuf.readCString(ref this.szMasterRoleName, (int)szMasterRoleName_Len);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
      if(this.szMasterRoleName[szMasterRoleName_Len-1] != 0)
      {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
      int szMasterRoleName_RealLen = TdrTypeUtil.cstrlen(this.szMasterRoleName) + 1;
      if(szMasterRoleName_Len != (Int32)szMasterRoleName_RealLen)
      {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
     // The remaining fixed-size fields follow the second string in the order pack wrote them.
     ret = srcBuf.readUInt64(ref this.ullMasterRoleID);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = srcBuf.readUInt8(ref this.bRecruitStat);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = srcBuf.readInt16(ref this.shMemberNum);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = srcBuf.readInt16(ref this.shTotalMemberNum);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     return ret;
  }

  /// <summary>
  /// Uses the same buffer checks as unpack. usedSize reports the bytes consumed even after an
  /// error.
  /// </summary>
  public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    if(null==buffer || 0==buffer.GetLength(0) || size>buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType ret = load(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return ret;
  }

  /// <summary>
  /// Reads a fixed-width layout, not the one pack writes. There are no length prefixes, and each
  /// name is a 48-byte block, so one record is 8 + 48 + 1 + 48 + 8 + 1 + 2 + 2 = 118 bytes.
  /// disableEndian is called on srcBuf before the first read.
  /// </summary>
  public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
  {
   TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
     srcBuf.disableEndian();
     if (cutVer == 0 || FamilyBriefInfo.CURRVERSION < cutVer)
     {
        cutVer = FamilyBriefInfo.CURRVERSION;
     }
     if(FamilyBriefInfo.BASEVERSION>cutVer)
     {
       return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }
     ret = srcBuf.readUInt64(ref this.ullFamilyGID);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     // The array is regrown to 48 bytes when shorter so the whole block fits. Unlike unpack, no
     // terminator or length check follows the read.
     int szFamilyName_ReadLen = (int)FamilyBriefInfo.LENGTH_szFamilyName;
     if(this.szFamilyName.GetLength(0) < szFamilyName_ReadLen)
     {
       this.szFamilyName= new byte[FamilyBriefInfo.LENGTH_szFamilyName];
     }
     ret = srcBuf.readCString(ref this.szFamilyName, szFamilyName_ReadLen );
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = srcBuf.readUInt8(ref this.bLevel);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     // The second name is also read as a full 48-byte block, whatever text length it holds.
     int szMasterRoleName_ReadLen = (int)FamilyBriefInfo.LENGTH_szMasterRoleName;
     if(this.szMasterRoleName.GetLength(0) < szMasterRoleName_ReadLen)
     {
       this.szMasterRoleName= new byte[FamilyBriefInfo.LENGTH_szMasterRoleName];
     }
     ret = srcBuf.readCString(ref this.szMasterRoleName, szMasterRoleName_ReadLen );
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = srcBuf.readUInt64(ref this.ullMasterRoleID);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = srcBuf.readUInt8(ref this.bRecruitStat);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = srcBuf.readInt16(ref this.shMemberNum);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = srcBuf.readInt16(ref this.shTotalMemberNum);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     return ret;
  }

  /// <summary>
  /// Always copies the built text into buffer, even when a field fails to print.
  /// </summary>
  public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
  {
    TdrVisualBuf destBuf = new TdrVisualBuf();
    TdrError.ErrorType ret = visualize (ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf();
    return ret;
  }

  /// <summary>
  /// Prints one line per field in declaration order. Byte fields use two-digit hex, so a bLevel of
  /// 10 prints as 0x0a. The wider integers print in decimal, and the names go through printString
  /// as raw byte arrays.
  /// </summary>
  public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
     ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", this.ullFamilyGID);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFamilyName]", this.szFamilyName);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevel]", "0x{0:x2}", this.bLevel);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMasterRoleName]", this.szMasterRoleName);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMasterRoleID]", "{0:d}", this.ullMasterRoleID);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRecruitStat]", "0x{0:x2}", this.bRecruitStat);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[shMemberNum]", "{0:d}", this.shMemberNum);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[shTotalMemberNum]", "{0:d}", this.shTotalMemberNum);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     return ret;
  }

  /// <summary>
  /// Rejects an empty array or a size past its end, and otherwise passes on the fixed result of the
  /// TdrReadBuf overload.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
  {
    if(0==buffer.GetLength(0) || size>buffer.GetLength(0))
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
  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
  {
     return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
  }
}
/// <summary>
/// Same layout and checks as FamilyBriefInfo, except that a 4-byte signed iProsperity replaces the
/// 1-byte bRecruitStat. pack output is 3 bytes longer for the same names (43 for names of 3 and 5
/// characters), and a load record is 121 bytes.
/// </summary>
public class MergeFamilyInfo : IPackable, IUnpackable , tsf4g_csharp_interface
{
  public ulong ullFamilyGID;
  public byte[] szFamilyName;
  public byte bLevel;
  public byte[] szMasterRoleName;
  public ulong ullMasterRoleID;
  /// <summary>
  /// Written with writeInt32 and read with readInt32, between ullMasterRoleID and shMemberNum.
  /// </summary>
  public int iProsperity;
  public short shMemberNum;
  public short shTotalMemberNum;
  public MergeFamilyInfo()
  {
     szFamilyName = new byte[48];
     szMasterRoleName = new byte[48];
  }
  public static readonly uint BASEVERSION = 1;
  /// <summary>
  /// With both versions at 1, clamping turns every cutVer into 1.
  /// </summary>
  public static readonly uint CURRVERSION = 1;
  public static readonly uint LENGTH_szFamilyName= 48;
  public static readonly uint LENGTH_szMasterRoleName= 48;
  public TdrError.ErrorType construct()
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    return ret;
  }
  /// <summary>
  /// Rejects a null or empty array or an oversized size. usedSize is assigned only after a
  /// successful pack.
  /// </summary>
  public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    if(null==buffer || 0==buffer.GetLength(0) || size>buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    TdrError.ErrorType ret = pack(ref destBuf, cutVer);
    if(ret == TdrError.ErrorType.TDR_NO_ERROR)
    {
      buffer = destBuf.getBeginPtr();
      usedSize = destBuf.getUsedSize();
    }
    return ret;
  }

  /// <summary>
  /// Writes the fields in declaration order and stops at the first failing write. Each name's
  /// length slot is reserved first and patched after the string and its 0 byte are written.
  /// </summary>
  public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
     if (cutVer == 0 || MergeFamilyInfo.CURRVERSION < cutVer)
     {
        cutVer = MergeFamilyInfo.CURRVERSION;
     }
     if(MergeFamilyInfo.BASEVERSION>cutVer)
     {
       return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }
     ret = destBuf.writeUInt64(this.ullFamilyGID);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     int szFamilyName_LenOffset = destBuf.getUsedSize();
     ret = destBuf.reserve(4);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     Int32 szFamilyName_StartOffset = destBuf.getUsedSize();
     int szFamilyName_RealLen = TdrTypeUtil.cstrlen(this.szFamilyName);
     // A cstrlen of 48 or more would push the string and terminator past 48 bytes, so pack stops
     // with TDR_ERR_STR_LEN_TOO_BIG.
     if(szFamilyName_RealLen >=48)
     {
           return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
     }
     ret = destBuf.writeCString(this.szFamilyName, szFamilyName_RealLen);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = destBuf.writeUInt8(0);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     // The patched length is text plus terminator. An empty name gives cstrlen 0, one 0 byte, and
     // a length of 1.
     int szFamilyName_Len = destBuf.getUsedSize() - szFamilyName_StartOffset;
     ret = destBuf.writeUInt32((uint)szFamilyName_Len, szFamilyName_LenOffset);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = destBuf.writeUInt8(this.bLevel);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     int szMasterRoleName_LenOffset = destBuf.getUsedSize();
     ret = destBuf.reserve(4);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     Int32 szMasterRoleName_StartOffset = destBuf.getUsedSize();
     // The master name uses the same 47-character limit and the same back-patched length as the
     // family name.
     int szMasterRoleName_RealLen = TdrTypeUtil.cstrlen(this.szMasterRoleName);
     if(szMasterRoleName_RealLen >=48)
     {
           return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
     }
     ret = destBuf.writeCString(this.szMasterRoleName, szMasterRoleName_RealLen);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = destBuf.writeUInt8(0);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     int szMasterRoleName_Len = destBuf.getUsedSize() - szMasterRoleName_StartOffset;
     ret = destBuf.writeUInt32((uint)szMasterRoleName_Len, szMasterRoleName_LenOffset);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = destBuf.writeUInt64(this.ullMasterRoleID);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     // This 4-byte write is the only place where the byte layout differs from FamilyBriefInfo.
     ret = destBuf.writeInt32(this.iProsperity);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = destBuf.writeInt16(this.shMemberNum);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = destBuf.writeInt16(this.shTotalMemberNum);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     return ret;
  }
  /// <summary>
  /// usedSize is assigned even when unpack fails, so it shows how many bytes were consumed.
  /// </summary>
  public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    if(null==buffer || 0==buffer.GetLength(0) || size>buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return ret;
  }

  /// <summary>
  /// Reads the prefixed layout pack writes. Each field is stored as soon as it is read, so an error
  /// leaves a mix of new and old values.
  /// </summary>
  public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
     if (cutVer == 0 || MergeFamilyInfo.CURRVERSION < cutVer)
     {
        cutVer = MergeFamilyInfo.CURRVERSION;
     }
     if(MergeFamilyInfo.BASEVERSION>cutVer)
     {
       return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }
     ret = srcBuf.readUInt64(ref this.ullFamilyGID);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     UInt32 szFamilyName_Len = 0;
     ret = srcBuf.readUInt32(ref szFamilyName_Len);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     // The declared length must not exceed the bytes left in srcBuf, or the result is
     // TDR_ERR_SHORT_BUF_FOR_READ.
     if ((int)szFamilyName_Len > srcBuf.getLeftSize())
     {
     return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
     }

     // The array is only regrown when the declared length is larger than it and at most 48. Over
     // 48 returns TDR_ERR_STR_LEN_TOO_BIG.
     if((int)szFamilyName_Len > this.szFamilyName.GetLength(0))
     {
          if((int)szFamilyName_Len <= MergeFamilyInfo.LENGTH_szFamilyName)
         {
               this.szFamilyName= new byte[szFamilyName_Len];
         }
         else
         {
             return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
         }
     }
     if(1 > szFamilyName_Len)
     {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
     }
     ret = srcBuf.readCString(ref this.szFamilyName, (int)szFamilyName_Len);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
      // The last declared byte must be 0, and no earlier 0 byte may occur. Length 4 with bytes
      // x,y,0,0 gives cstrlen 2, so 3 is not 4 and the result is a conflict.
      if(this.szFamilyName[szFamilyName_Len-1] != 0)
      {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
      int szFamilyName_RealLen = TdrTypeUtil.cstrlen(this.szFamilyName) + 1;
      if(szFamilyName_Len != (Int32)szFamilyName_RealLen)
      {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
     ret = srcBuf.readUInt8(ref this.bLevel);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     UInt32 szMasterRoleName_Len = 0;
     ret = srcBuf.readUInt32(ref szMasterRoleName_Len);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     if ((int)szMasterRoleName_Len > srcBuf.getLeftSize())
     {
     return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
     }

     // The master name gets the same room and size rules as the family name.
     if((int)szMasterRoleName_Len > this.szMasterRoleName.GetLength(0))
     {
          if((int)szMasterRoleName_Len <= MergeFamilyInfo.LENGTH_szMasterRoleName)
         {
               this.szMasterRoleName= new byte[szMasterRoleName_Len];
         }
         else
         {
             return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
         }
     }
     if(1 > szMasterRoleName_Len)
     {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
     }
     ret = srcBuf.readCString(ref this.szMasterRoleName, (int)szMasterRoleName_Len);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
      // The same terminator and length-match checks make sure the declared length equals the text
      // length plus one.
      if(this.szMasterRoleName[szMasterRoleName_Len-1] != 0)
      {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
      int szMasterRoleName_RealLen = TdrTypeUtil.cstrlen(this.szMasterRoleName) + 1;
      if(szMasterRoleName_Len != (Int32)szMasterRoleName_RealLen)
      {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
     ret = srcBuf.readUInt64(ref this.ullMasterRoleID);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     // iProsperity is read as a signed 32-bit value, matching the writeInt32 in pack.
     ret = srcBuf.readInt32(ref this.iProsperity);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = srcBuf.readInt16(ref this.shMemberNum);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = srcBuf.readInt16(ref this.shTotalMemberNum);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     return ret;
  }

  /// <summary>
  /// Uses the same buffer checks as unpack. usedSize is set whatever the outcome.
  /// </summary>
  public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    if(null==buffer || 0==buffer.GetLength(0) || size>buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType ret = load(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return ret;
  }

  /// <summary>
  /// Reads fixed-width fields with no length prefixes: two 48-byte name blocks and 121 bytes in
  /// all. disableEndian is called on the caller's buffer before the first read.
  /// </summary>
  public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
  {
   TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
     srcBuf.disableEndian();
     if (cutVer == 0 || MergeFamilyInfo.CURRVERSION < cutVer)
     {
        cutVer = MergeFamilyInfo.CURRVERSION;
     }
     if(MergeFamilyInfo.BASEVERSION>cutVer)
     {
       return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }
     ret = srcBuf.readUInt64(ref this.ullFamilyGID);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     // A shorter array is replaced by a 48-byte one so the full block fits. The bytes are taken as
     // read, with no terminator check.
     int szFamilyName_ReadLen = (int)MergeFamilyInfo.LENGTH_szFamilyName;
     if(this.szFamilyName.GetLength(0) < szFamilyName_ReadLen)
     {
       this.szFamilyName= new byte[MergeFamilyInfo.LENGTH_szFamilyName];
     }
     ret = srcBuf.readCString(ref this.szFamilyName, szFamilyName_ReadLen );
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = srcBuf.readUInt8(ref this.bLevel);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     // The master name block is handled the same way: always 48 bytes, with no validation of its
     // content.
     int szMasterRoleName_ReadLen = (int)MergeFamilyInfo.LENGTH_szMasterRoleName;
     if(this.szMasterRoleName.GetLength(0) < szMasterRoleName_ReadLen)
     {
       this.szMasterRoleName= new byte[MergeFamilyInfo.LENGTH_szMasterRoleName];
     }
     ret = srcBuf.readCString(ref this.szMasterRoleName, szMasterRoleName_ReadLen );
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = srcBuf.readUInt64(ref this.ullMasterRoleID);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = srcBuf.readInt32(ref this.iProsperity);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = srcBuf.readInt16(ref this.shMemberNum);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = srcBuf.readInt16(ref this.shTotalMemberNum);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     return ret;
  }

  /// <summary>
  /// Copies the built text into buffer even when printing stopped partway.
  /// </summary>
  public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
  {
    TdrVisualBuf destBuf = new TdrVisualBuf();
    TdrError.ErrorType ret = visualize (ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf();
    return ret;
  }

  /// <summary>
  /// iProsperity prints in decimal, like the counts. bLevel uses two-digit hex, for example 255
  /// prints as 0xff.
  /// </summary>
  public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
     ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", this.ullFamilyGID);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFamilyName]", this.szFamilyName);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevel]", "0x{0:x2}", this.bLevel);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMasterRoleName]", this.szMasterRoleName);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMasterRoleID]", "{0:d}", this.ullMasterRoleID);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProsperity]", "{0:d}", this.iProsperity);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[shMemberNum]", "{0:d}", this.shMemberNum);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[shTotalMemberNum]", "{0:d}", this.shTotalMemberNum);
     if (ret != TdrError.ErrorType.TDR_NO_ERROR)
     {
        return ret;
     }
     return ret;
  }

  /// <summary>
  /// An empty array or an oversized size gives TDR_ERR_INVALID_BUFFER_PARAMETER. Any other input
  /// reaches the overload below.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
  {
    if(0==buffer.GetLength(0) || size>buffer.GetLength(0))
    {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
    return ret;
  }
  /// <summary>
  /// Reads nothing. It always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
  {
     return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
  }
}
}
