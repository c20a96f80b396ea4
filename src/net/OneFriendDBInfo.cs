/*
 * Converts one friend record (a 64-bit ID, a name of at most 47 bytes, gender, level, character
 * type, country and three float point totals) between its fields and binary form, and renders it
 * as labelled text. pack and unpack share a layout in which the name carries a 4-byte length
 * prefix and a zero terminator. load expects the name as a fixed 48-byte field instead. The byte[]
 * overloads validate the caller's array, wrap it in a read or write buffer and delegate to the
 * buffer overloads. Because each path writes or reads the fields strictly in sequence, changing
 * the order or the type of one field in a single method would misalign every field after it.
 */
using System;

namespace net {
public class OneFriendDBInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// The default 48-byte name array matches the fixed width load reads and the largest name
    /// unpack accepts.
    /// </summary>
    public OneFriendDBInfo(){
        szName = new byte[48];
    }
    /// <summary>
    /// Always reports success without changing any field.
    /// </summary>
    public TdrError.ErrorType construct() {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    //内存结构到网络或文件二进制数据定义
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        // The arguments are checked before any writing. buffer and usedSize are assigned only when
        // packing succeeds.
        if (buffer == null || (buffer.GetLength(0) == 0) || size > (buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // The clamp leaves cutVer at 1 for every input, since both constants are 1, so the version
        // check below never triggers and all fields are always written.
        if (cutVer == 0 || cutVer > CURRVERSION) 
            cutVer = CURRVERSION;
        if (cutVer < BASEVERSION) 
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

        iRet = destBuf.writeUInt64(this.ullRoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        int iCP9K_16;
        // The reserved 4-byte slot at iCP9K_16 is filled in after the name has been written,
        // because its value depends on the name's length.
        iCP9K_16 = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof( UInt32));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        int iCP9K_17;
        // The prefix measures from here, so it excludes its own 4 bytes.
        iCP9K_17 = destBuf.getUsedSize();
        int iCP9K_18;
        iCP9K_18 = TdrTypeUtil.cstrlen(this.szName);
        // Refuses names of 48 or more bytes, so the name plus its terminator never exceeds
        // LENGTH_szName.
        if (48 <= iCP9K_18) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(this.szName, iCP9K_18);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // Adds the zero terminator that unpack requires as the last counted byte.
        iRet = destBuf.writeUInt8(0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        int iCP9K_19;
        // Example: the name "Ann" gives 3 bytes plus 1 terminator, so 4 is written at offset
        // iCP9K_16 without moving the write position past the later fields.
        iCP9K_19 = destBuf.getUsedSize()- iCP9K_17;
        iRet = destBuf.writeUInt32((uint)iCP9K_19,iCP9K_16);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // After the name come gender (1 byte), level (Int32), character type (Int32), country (1
        // byte), then the three floats. This order differs from OneBlackPlayerDBInfo, where level
        // is Int16 and country precedes character type.
        iRet = destBuf.writeUInt8(this.bGender);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeInt32(this.iLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeInt32(this.iCharacterType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeUInt8(this.bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeFloat(this.fTotalNomalAffinityPoint);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeFloat(this.fAddNormalAffinityToday);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeFloat(this.fTotalSendFlowerAffinityPoint);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }

    //网络或文件二进制数据到内存结构定义
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        // usedSize is reported even on failure, unlike the pack wrapper.
        if (buffer == null || (buffer.GetLength(0) == 0) || size > (buffer.GetLength(0)))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || cutVer > CURRVERSION)
            cutVer = CURRVERSION;
        if (cutVer < BASEVERSION)
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

        iRet = srcBuf.readUInt64(ref this.ullRoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        UInt32 cpLength_szName;
        cpLength_szName = 0;
        // The prefix counts the name bytes including the terminator, as pack computed it.
        iRet = srcBuf.readUInt32(ref cpLength_szName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        // A prefix larger than the remaining input fails before any array is allocated or read.
        if (cpLength_szName > srcBuf.getLeftSize()) {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        // The array is grown only when the incoming name is longer than it, and never beyond
        // LENGTH_szName. A prefix above 48 is refused.
        if (cpLength_szName > szName.GetLength(0)) {
            if (cpLength_szName <= LENGTH_szName) {
                szName = new byte[cpLength_szName];
            } else {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }
        // Zero is refused because pack always writes at least the terminator.
        if (1 > cpLength_szName) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref this.szName, (int)cpLength_szName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        // The final counted byte must be zero, and cstrlen plus one must equal the prefix.
        // Example: prefix 4 passes only if cstrlen reports 3; otherwise TDR_ERR_STR_LEN_CONFLICT
        // is returned.
        if (szName[cpLength_szName- 1] != 0) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        int iCP9K_20;
        iCP9K_20 = TdrTypeUtil.cstrlen(szName)+ 1;
        if(cpLength_szName != iCP9K_20) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        } 
        // The remaining fields are read in exactly the order pack wrote them, including the three
        // floats at the end.
        iRet = srcBuf.readUInt8(ref this.bGender);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = srcBuf.readInt32(ref this.iLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = srcBuf.readInt32(ref this.iCharacterType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = srcBuf.readUInt8(ref this.bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = srcBuf.readFloat(ref this.fTotalNomalAffinityPoint);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = srcBuf.readFloat(ref this.fAddNormalAffinityToday);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = srcBuf.readFloat(ref this.fTotalSendFlowerAffinityPoint);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        return iRet;
    }
    //文件二进制流到内存结构定义
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Uses the same argument checks and usedSize handling as unpack's wrapper, then runs the
        // fixed-width load below.
        if (buffer == null || (buffer.GetLength(0) == 0) || size > (buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
        // disableEndian is applied to the buffer before anything is read, which unpack does not
        // do.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || cutVer > CURRVERSION) 
            cutVer = CURRVERSION;
        if (cutVer < BASEVERSION) 
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

        iRet = srcBuf.readUInt64(ref this.ullRoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        int iCP9K_21;
        // The name occupies a fixed 48 bytes here, with no length prefix and no terminator
        // validation. The array is replaced only if it is shorter than 48, so the read always
        // fits.
        iCP9K_21 = (48);
        if ( szName.GetLength(0)< iCP9K_21) {
            szName = new byte[LENGTH_szName];
        }
        iRet = srcBuf.readCString(ref this.szName, iCP9K_21);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // The fields after the name follow the same order and types as pack.
        iRet = srcBuf.readUInt8(ref this.bGender);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iCharacterType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readUInt8(ref this.bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref this.fTotalNomalAffinityPoint);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref this.fAddNormalAffinityToday);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref this.fTotalSendFlowerAffinityPoint);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// buffer receives the text even on failure, so it may hold only the entries printed before the
    /// error.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        // Prints each field with its label in wire order and stops at the first error. Gender is
        // shown as two-digit hex, the floats use the general "g" format, and the other numbers
        // print in decimal.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", this.ullRoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", this.szName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", "0x{0:x2}", this.bGender);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", this.iLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterType]", "{0:d}", this.iCharacterType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "{0:d}", this.bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fTotalNomalAffinityPoint]", "{0:g}", this.fTotalNomalAffinityPoint);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAddNormalAffinityToday]", "{0:g}", this.fAddNormalAffinityToday);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fTotalSendFlowerAffinityPoint]", "{0:g}", this.fTotalSendFlowerAffinityPoint);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
        // Checks only that the array is non-empty and covers size before forwarding.
        if ((buffer.GetLength(0) == 0) || size > (buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    //二进制字节流到内存类存储布局定义结构的 getSizeInfo() 这里忽略详细布局信息读取
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
        // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never sets sizeInfo, whatever the
        // buffer holds.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

                                                                                                             
    // 好友角色id
    public UInt64 ullRoleID;

    // 好友玩家名称
    public static readonly UInt32 LENGTH_szName = 48;
    /// <summary>
    /// unpack can replace this array with one of the declared length when that is larger than the
    /// current array; load replaces it with a 48-byte array when it is shorter.
    /// </summary>
    public byte[] szName;

    // 好友角色性别, refer to ROLE_GENDER_TYPE
    public byte bGender;

    // 好友角色等级
    public Int32 iLevel;

    // 好友角色职业
    public Int32 iCharacterType;

    // 好友角色的国籍
    public byte bCountryID;

    // 总的普通亲密点数
    public float fTotalNomalAffinityPoint;

    // 当天新增的普通亲密点数
    public float fAddNormalAffinityToday;

    // 送鲜花产生的总共亲密点数
    public float fTotalSendFlowerAffinityPoint;

}

}
