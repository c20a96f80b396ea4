/*
 * Converts one role record (a 64-bit ID, a name of at most 47 bytes, and four numeric fields)
 * between its in-memory fields and binary form, and renders it as labelled text. pack writes the
 * ID, then a 4-byte length prefix, then the name bytes with a zero terminator, then gender, level,
 * country and character type. unpack reads that same layout back and checks the name length
 * strictly. load reads a different layout, in which the name is a fixed 48-byte field with no
 * prefix. Each byte[] overload wraps the caller's array in a read or write buffer and forwards to
 * its buffer overload, so the field order must match across pack, unpack and load.
 */
using System;

namespace net {
public class OneBlackPlayerDBInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// The name starts as a 48-byte array, which is the width load reads into without reallocating
    /// and the room pack needs for 47 bytes plus a terminator.
    /// </summary>
    public OneBlackPlayerDBInfo(){
        szRoleName = new byte[48];
    }
    /// <summary>
    /// Does no initialisation and always reports success; the field values are left untouched.
    /// </summary>
    public TdrError.ErrorType construct() {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    //内存结构到网络或文件二进制数据定义
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        // A null or empty array, or a size larger than the array, is refused before any writing.
        // On success, buffer is reassigned from the write buffer and usedSize gets the byte count.
        // On failure, neither buffer nor usedSize is assigned.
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
        // A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION. With both version
        // constants at 1, the check below cannot fail, and cutVer selects no optional fields here.
        if (cutVer == 0 || cutVer > CURRVERSION) 
            cutVer = CURRVERSION;
        if (cutVer < BASEVERSION) 
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

        iRet = destBuf.writeUInt64(this.ullRoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        int iCP9K_22;
        // Records where the length prefix goes and reserves its 4 bytes; the real value is patched
        // in once the name's encoded size is known.
        iCP9K_22 = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof( UInt32));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        int iCP9K_23;
        // The offset where the name bytes start, so the prefix counts only the name and its
        // terminator.
        iCP9K_23 = destBuf.getUsedSize();
        int iCP9K_24;
        iCP9K_24 = TdrTypeUtil.cstrlen(this.szRoleName);
        // A name measuring 48 bytes or more is refused, which keeps the name plus its terminator
        // within the 48 bytes that unpack accepts.
        if (48 <= iCP9K_24) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(this.szRoleName, iCP9K_24);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // The terminator is written separately because writeCString is given only the measured
        // length iCP9K_24.
        iRet = destBuf.writeUInt8(0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        int iCP9K_25;
        // Example: a 3-byte name writes 3 bytes plus the terminator, so 4 is patched into the slot
        // reserved at offset iCP9K_22.
        iCP9K_25 = destBuf.getUsedSize()- iCP9K_23;
        iRet = destBuf.writeUInt32((uint)iCP9K_25,iCP9K_22);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // The fixed fields follow in this order and width: gender as 1 byte, level as Int16,
        // country as 1 byte, character type as Int32. unpack and load read them in the same order.
        iRet = destBuf.writeUInt8(this.bGender);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeInt16(this.iLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeUInt8(this.bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeInt32(this.iCharacterType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }

    //网络或文件二进制数据到内存结构定义
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        // Unlike pack, this sets usedSize from the read buffer even when decoding fails.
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
        UInt32 cpLength_szRoleName;
        cpLength_szRoleName = 0;
        // Reads the length prefix written by pack, which counts the name bytes plus the
        // terminator.
        iRet = srcBuf.readUInt32(ref cpLength_szRoleName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        // A prefix larger than the bytes left fails before any allocation.
        if (cpLength_szRoleName > srcBuf.getLeftSize()) {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        // The name array only grows, and only up to LENGTH_szRoleName (48). A shorter incoming
        // name keeps the existing, larger array.
        if (cpLength_szRoleName > szRoleName.GetLength(0)) {
            if (cpLength_szRoleName <= LENGTH_szRoleName) {
                szRoleName = new byte[cpLength_szRoleName];
            } else {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }
        // A zero length is refused, because even an empty name carries its terminator.
        if (1 > cpLength_szRoleName) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref this.szRoleName, (int)cpLength_szRoleName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        // The last byte covered by the prefix must be zero. In addition, cstrlen plus one must
        // equal the prefix, so a prefix of 4 passes only when cstrlen reports 3.
        if (szRoleName[cpLength_szRoleName- 1] != 0) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        int iCP9K_26;
        iCP9K_26 = TdrTypeUtil.cstrlen(szRoleName)+ 1;
        if(cpLength_szRoleName != iCP9K_26) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        } 
        // Fields after the name are read in the order pack wrote them.
        iRet = srcBuf.readUInt8(ref this.bGender);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = srcBuf.readInt16(ref this.iLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = srcBuf.readUInt8(ref this.bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = srcBuf.readInt32(ref this.iCharacterType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        return iRet;
    }
    //文件二进制流到内存结构定义
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Performs the same argument checks and usedSize handling as the unpack wrapper, but
        // forwards to load's fixed-width layout.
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
        // Unlike unpack, load calls disableEndian on the buffer before its first read.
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
        int iCP9K_27;
        // Here the name is a fixed 48-byte field with no length prefix and no terminator checks.
        // The array is replaced with a LENGTH_szRoleName-sized one only when it is shorter, so all
        // 48 bytes fit.
        iCP9K_27 = (48);
        if ( szRoleName.GetLength(0)< iCP9K_27) {
            szRoleName = new byte[LENGTH_szRoleName];
        }
        iRet = srcBuf.readCString(ref this.szRoleName, iCP9K_27);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // The remaining fields use the same order and types as in pack and unpack.
        iRet = srcBuf.readUInt8(ref this.bGender);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt16(ref this.iLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readUInt8(ref this.bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iCharacterType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// Builds the text in a fresh buffer and assigns it to buffer even when a field fails to print,
    /// so a failure returns partial text.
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
        // Prints one labelled entry per field in wire order and stops at the first error. Gender
        // is shown as two-digit hex (5 prints as 0x05), the name goes through printString, and the
        // other numbers print in decimal.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", this.ullRoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", this.szRoleName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", "0x{0:x2}", this.bGender);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", this.iLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "{0:d}", this.bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterType]", "{0:d}", this.iCharacterType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
        // Checks only that the array is non-empty and covers size, then forwards to the overload
        // below.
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
        // Size information is not provided for this type: this always returns
        // TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

                                                                                                             
    // 角色ID
    public UInt64 ullRoleID;

    // 角色名称
    public static readonly UInt32 LENGTH_szRoleName = 48;
    /// <summary>
    /// Its length can change: unpack reallocates it to the declared length when that exceeds the
    /// current size, and load reallocates it to 48 when it is shorter.
    /// </summary>
    public byte[] szRoleName;

    // 角色性别, refer to ROLE_GENDER_TYPE
    public byte bGender;

    // 角色等级
    public Int16 iLevel;

    // 角色的国籍
    public byte bCountryID;

    // 角色类型
    public Int32 iCharacterType;

}

}
