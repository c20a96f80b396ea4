
/*
 * Encodes and decodes three message records to and from byte buffers, using the Tdr buffer
 * helpers. Each class has two wire layouts. pack and unpack use a compact form in which each
 * string is preceded by a 4-byte length that counts its terminating zero byte. load reads a
 * fixed-width form in which each string fills its full capacity and has no length prefix. The
 * byte[] overloads check the caller's array, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off
 * to the buffer overloads, which stop at the first failing field and return its error. Fields go
 * on the wire in declaration order, so the steps in pack, unpack, load and visualize must stay in
 * the same order.
 */
namespace net
{
#region CSReqSendFlower
/// <summary>
/// Record with two numeric fields, a 48-byte name, two more numbers and a 100-byte text, in that
/// wire order. Both strings are zero-terminated byte arrays, not .NET strings.
/// </summary>
public class CSReqSendFlower: IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Allocates both arrays at full capacity. A zero-filled array has cstrlen 0, so packing a
    /// fresh instance sends each string as a length of 1 followed by one zero byte.
    /// </summary>
    public CSReqSendFlower()
    {
        szRecverRoleName = new byte[48];
        szLoveDeclaration = new byte[100];
    }

    /// <summary>
    /// Returns success and changes no field; the arrays already exist from the constructor.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR; 

        return iRet;
    }

    /// <summary>
    /// Refuses a null or empty array, and a size larger than the array, before anything is written;
    /// size limits how much of the array the TdrWriteBuf may use. buffer and usedSize are assigned
    /// only on success, so after an error usedSize still holds whatever the caller passed in.
    /// </summary>
    public TdrError.ErrorType pack(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        uint cutVer
    ) 
    {
        if (buffer  == null || 
            buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            // buffer takes the write buffer's begin array, which is why it is passed by ref.
            // usedSize is the byte count written: 27 for a fresh instance (1 + 8 + 4 + 1 + 4 + 4 +
            // 4 + 1).
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    public TdrError.ErrorType pack(
        ref TdrWriteBuf destBuf,
        uint cutVer
    ) 
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // cutVer of 0, or any value above CURRVERSION, is treated as CURRVERSION. A caller passing
        // 0 or 7 therefore packs as version 1. A value below BASEVERSION is refused before any
        // byte is written.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        #region bAnonymous
        // On any failed write the method returns at once, so the buffer may hold a partly written
        // record; the byte[] overload then leaves usedSize untouched.
        iRet = destBuf.writeUInt8(bAnonymous);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region ullRecverRoleID
        iRet = destBuf.writeUInt64(ullRecverRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region szRecverRoleNameSizeInfo
        // Records where the 4-byte length belongs and reserves it now, because the string's
        // encoded size is known only after it is written. The value is filled into this offset
        // once the terminator is out.
        int iRecverRoleNamesize_IndirectOff = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region szRecverRoleName
        int iRecverRoleNameOff = destBuf.getUsedSize();

        // cstrlen counts bytes up to the first zero. A count of 48 or more means no terminator
        // within capacity, and the name is rejected, so at most 47 text bytes plus the terminator
        // are sent.
        int szRecverRoleNameCurrLen = TdrTypeUtil.cstrlen(szRecverRoleName);
        if (szRecverRoleNameCurrLen >= 48)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        // Writes only the text bytes. The terminator comes from the separate write below, so the
        // encoded size is the text length plus one.
        iRet = destBuf.writeCString(
            szRecverRoleName,
            szRecverRoleNameCurrLen
        );
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(0x00);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // Measures from the start of the text to the current position, which includes the
        // terminator. For "abc" this is 3 + 1 = 4, and that uint32 goes into the slot reserved at
        // iRecverRoleNamesize_IndirectOff.
        int iRecverRoleName_SizeInfoSize = destBuf.getUsedSize() - iRecverRoleNameOff;
        iRet = destBuf.writeUInt32((uint)(iRecverRoleName_SizeInfoSize),
            iRecverRoleNamesize_IndirectOff);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region dwFlowerItemNO
        iRet = destBuf.writeUInt32(dwFlowerItemNO);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region iSendFlowerCnt
        iRet = destBuf.writeInt32(iSendFlowerCnt);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region szLoveDeclarationSizeInfo
        // Same reserve-then-fill scheme as the name, but with capacity 100, so the text may be at
        // most 99 bytes.
        int iLoveDeclarationsize_IndirectOff = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region szLoveDeclaration
        int iLoveDeclarationOff = destBuf.getUsedSize();

        int szLoveDeclarationCurrLen = TdrTypeUtil.cstrlen(szLoveDeclaration);
        // Same terminator rule with the limit 100, matching LENGTH_szLoveDeclaration.
        if (szLoveDeclarationCurrLen >= 100)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        iRet = destBuf.writeCString(
            szLoveDeclaration,
            szLoveDeclarationCurrLen
        );
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(0x00);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The filled-in length counts the trailing zero. unpack later requires that byte to be
        // zero and cstrlen + 1 to equal the length, and this writer meets both by construction.
        int iLoveDeclaration_SizeInfoSize = destBuf.getUsedSize() - iLoveDeclarationOff;
        iRet = destBuf.writeUInt32((uint)(iLoveDeclaration_SizeInfoSize),
            iLoveDeclarationsize_IndirectOff);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        return iRet;
    }

    /// <summary>
    /// Unlike pack, usedSize is set from the read buffer whether or not decoding succeeded, so
    /// after an error it shows how far reading got.
    /// </summary>
    public TdrError.ErrorType unpack(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        uint cutVer
    ) 
    {
        if (buffer  == null || 
            buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads fields in the same order pack wrote them. Each string's prefixed length is checked
    /// before and after its bytes are read.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        #region bAnonymous
        iRet = srcBuf.readUInt8(ref this.bAnonymous);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region ullRecverRoleID
        iRet = srcBuf.readUInt64(ref this.ullRecverRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region szRecverRoleNameSizeInfo
        // Reads the 4-byte length that pack placed before the text. It is compared with the bytes
        // left in the buffer first, so a corrupt length fails as a short buffer instead of causing
        // a read past size.
        uint szRecverRoleName_SizeInfo = 0;
        iRet = srcBuf.readUInt32(ref szRecverRoleName_SizeInfo);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (szRecverRoleName_SizeInfo > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        // The array is replaced only when the incoming length is larger than it, and then with an
        // array of exactly that length; lengths above LENGTH_szRecverRoleName (48) are refused.
        // With the constructor's 48-byte array, every length from 1 to 48 reuses the existing
        // array.
        if (szRecverRoleName_SizeInfo > szRecverRoleName.GetLength(0)) 
        {
            if (szRecverRoleName_SizeInfo <= LENGTH_szRecverRoleName)
            {
                szRecverRoleName =new byte [szRecverRoleName_SizeInfo];
            }
            else
            {
                return  TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }

        // Length 0 is refused because even an empty string carries its terminator, so the smallest
        // valid length is 1.
        if (1 > szRecverRoleName_SizeInfo)
        {
            return  TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        #endregion

        #region szRecverRoleName
        // Reads exactly the prefixed number of bytes into the array, which may be longer than the
        // string.
        iRet = srcBuf.readCString(ref this.szRecverRoleName, (int)szRecverRoleName_SizeInfo);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The byte at position length - 1 must be the terminator. The next check also requires it
        // to be the first zero. Example: length 4 with "abc\0" passes (3 + 1 = 4). "a\0c\0" fails
        // because cstrlen gives 1, and 1 + 1 = 2 does not equal 4.
        if (szRecverRoleName[szRecverRoleName_SizeInfo - 1] != 0x00)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        int iszRecverRoleNameRealSize = TdrTypeUtil.cstrlen(szRecverRoleName) + 1;
        if (szRecverRoleName_SizeInfo != iszRecverRoleNameRealSize)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        #endregion

        #region dwFlowerItemNO
        // Fixed-width numeric fields follow directly after the string's bytes.
        iRet = srcBuf.readUInt32(ref this.dwFlowerItemNO);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region iSendFlowerCnt
        iRet = srcBuf.readInt32(ref this.iSendFlowerCnt);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region szLoveDeclarationSizeInfo
        // The text is decoded by the same rules as the name, with its cap at
        // LENGTH_szLoveDeclaration (100).
        uint szLoveDeclaration_SizeInfo = 0;
        iRet = srcBuf.readUInt32(ref szLoveDeclaration_SizeInfo);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (szLoveDeclaration_SizeInfo > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        if (szLoveDeclaration_SizeInfo > szLoveDeclaration.GetLength(0)) 
        {
            if (szLoveDeclaration_SizeInfo <= LENGTH_szLoveDeclaration)
            {
                szLoveDeclaration =new byte [szLoveDeclaration_SizeInfo];
            }
            else
            {
                return  TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }

        if (1 > szLoveDeclaration_SizeInfo)
        {
            return  TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        #endregion

        #region szLoveDeclaration
        iRet = srcBuf.readCString(ref this.szLoveDeclaration, (int)szLoveDeclaration_SizeInfo);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // Same two checks as for the name: the last counted byte is zero, and no earlier zero cuts
        // the string short.
        if (szLoveDeclaration[szLoveDeclaration_SizeInfo - 1] != 0x00)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        int iszLoveDeclarationRealSize = TdrTypeUtil.cstrlen(szLoveDeclaration) + 1;
        if (szLoveDeclaration_SizeInfo != iszLoveDeclarationRealSize)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        #endregion

        return iRet;
    }

    /// <summary>
    /// byte[] entry for the fixed-width layout. Its checks and usedSize handling match unpack.
    /// </summary>
    public TdrError.ErrorType load(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        uint cutVer
    ) 
    {
        if (buffer  == null || 
            buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads the layout in which strings are stored at full capacity with no length prefix. For
    /// this type that is 1 + 8 + 48 + 4 + 4 + 100 = 165 bytes. disableEndian is applied to the
    /// caller's buffer before any field is read.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
    {
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        #region bAnonymous
        iRet = srcBuf.readUInt8(ref this.bAnonymous);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region ullRecverRoleID
        iRet = srcBuf.readUInt64(ref this.ullRecverRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region szRecverRoleName
        // Makes sure the array can hold the whole 48-byte field. A shorter array set by a caller
        // is replaced; a longer one is kept.
        if (48 > szRecverRoleName.GetLength(0))
        {
            szRecverRoleName = new byte[LENGTH_szRecverRoleName];
        }

        // Always reads 48 bytes, however long the text is. Unlike unpack, there is no terminator
        // or length check, so the array may hold no zero at all.
        int iszRecverRoleNameCurrLen = 48;
        iRet = srcBuf.readCString(ref szRecverRoleName, iszRecverRoleNameCurrLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region dwFlowerItemNO
        iRet = srcBuf.readUInt32(ref this.dwFlowerItemNO);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region iSendFlowerCnt
        iRet = srcBuf.readInt32(ref this.iSendFlowerCnt);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region szLoveDeclaration
        // Same as the name, with the 100-byte field.
        if (100 > szLoveDeclaration.GetLength(0))
        {
            szLoveDeclaration = new byte[LENGTH_szLoveDeclaration];
        }

        int iszLoveDeclarationCurrLen = 100;
        iRet = srcBuf.readCString(ref szLoveDeclaration, iszLoveDeclarationCurrLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        return iRet;
    }

    /// <summary>
    /// Builds a fresh TdrVisualBuf and copies its text into buffer even on failure, so an error
    /// still returns the lines printed before the failing field.
    /// </summary>
    public TdrError.ErrorType visualize(
        ref string buffer,
        int indent,
        char separator
    ) 
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    /// <summary>
    /// Prints one labelled entry per field, in wire order. Byte fields use "0x{0:x2}", so 5 prints
    /// as 0x05; wider integers print in decimal. Strings go through printString, which gets the
    /// whole array.
    /// </summary>
    public TdrError.ErrorType visualize(
        ref TdrVisualBuf destBuf,
        int indent,
        char separator
    ) 
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        #region bAnonymous
        iRet = TdrBufUtil.printVariable(ref destBuf,
            indent, separator,"[bAnonymous]", "0x{0:x2}", bAnonymous);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region ullRecverRoleID
        iRet = TdrBufUtil.printVariable(ref destBuf,
            indent, separator,"[ullRecverRoleID]", "{0:d}", ullRecverRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region szRecverRoleName
        iRet = TdrBufUtil.printString(ref destBuf,
            indent, separator, "[szRecverRoleName]", szRecverRoleName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region dwFlowerItemNO
        iRet = TdrBufUtil.printVariable(ref destBuf,
            indent, separator,"[dwFlowerItemNO]", "{0:d}", dwFlowerItemNO);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region iSendFlowerCnt
        iRet = TdrBufUtil.printVariable(ref destBuf,
            indent, separator,"[iSendFlowerCnt]", "{0:d}", iSendFlowerCnt);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region szLoveDeclaration
        iRet = TdrBufUtil.printString(ref destBuf,
            indent, separator, "[szLoveDeclaration]", szLoveDeclaration);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        return iRet;
    }

    /// <summary>
    /// Checks the array's length against size, wraps it, and hands off. The result is whatever the
    /// buffer overload returns.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(
         byte[] buffer,
         int size,
         ref uint sizeInfo
    ) 
    {
        if (buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo, so
    /// callers get no size from this type.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(
         TdrReadBuf srcBuf,
         ref uint sizeInfo
    ) 
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

    /// <summary>
    /// One byte in both layouts; visualize prints it as two hex digits.
    /// </summary>
    public byte          bAnonymous;
    public ulong         ullRecverRoleID;
    /// <summary>
    /// Zero-terminated text. unpack replaces the array only when a received length is larger than
    /// it; load replaces it only when it is shorter than 48.
    /// </summary>
    public byte[]        szRecverRoleName;
    public uint          dwFlowerItemNO;
    public int           iSendFlowerCnt;
    /// <summary>
    /// Zero-terminated text of capacity 100, with the same replacement rules as the name.
    /// </summary>
    public byte[]        szLoveDeclaration;
    /// <summary>
    /// cutVer is clamped to CURRVERSION and must not fall below BASEVERSION; both are 1 here.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Caps used by unpack when it enlarges the arrays and by load when it allocates them. pack,
    /// load and the constructor use the literals 48 and 100 for the same limits, so a change here
    /// must be made there too.
    /// </summary>
    public static readonly uint LENGTH_szRecverRoleName = 48;
    public static readonly uint LENGTH_szLoveDeclaration = 100;
}
#endregion

#region CSReqRecvFlower
/// <summary>
/// Record with one byte field and no strings. Its compact and fixed-width layouts are therefore the
/// same single byte.
/// </summary>
public class CSReqRecvFlower: IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Nothing to allocate; bRecvFlowerType starts at 0.
    /// </summary>
    public CSReqRecvFlower()
    {
    }

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR; 

        return iRet;
    }

    /// <summary>
    /// Same contract as the other pack wrappers: buffer and usedSize change only on success, and a
    /// successful call reports usedSize 1.
    /// </summary>
    public TdrError.ErrorType pack(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        uint cutVer
    ) 
    {
        if (buffer  == null || 
            buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    public TdrError.ErrorType pack(
        ref TdrWriteBuf destBuf,
        uint cutVer
    ) 
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Same clamp as the other types: 0 or any value above CURRVERSION becomes CURRVERSION, and
        // a value below BASEVERSION is refused before writing.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        #region bRecvFlowerType
        iRet = destBuf.writeUInt8(bRecvFlowerType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        return iRet;
    }

    /// <summary>
    /// usedSize is assigned even when decoding fails, as in the other unpack wrappers.
    /// </summary>
    public TdrError.ErrorType unpack(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        uint cutVer
    ) 
    {
        if (buffer  == null || 
            buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads the single byte written by pack. With the buffer's bounds in place, a buffer of size 0
    /// is already refused by the byte[] overload.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        #region bRecvFlowerType
        iRet = srcBuf.readUInt8(ref this.bRecvFlowerType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        return iRet;
    }

    public TdrError.ErrorType load(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        uint cutVer
    ) 
    {
        if (buffer  == null || 
            buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads the same byte as unpack. The only difference is the disableEndian call on the caller's
    /// buffer.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
    {
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        #region bRecvFlowerType
        iRet = srcBuf.readUInt8(ref this.bRecvFlowerType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        return iRet;
    }

    /// <summary>
    /// The string is assigned even when printing fails.
    /// </summary>
    public TdrError.ErrorType visualize(
        ref string buffer,
        int indent,
        char separator
    ) 
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    /// <summary>
    /// Prints the single field in hex, for example 0x01.
    /// </summary>
    public TdrError.ErrorType visualize(
        ref TdrVisualBuf destBuf,
        int indent,
        char separator
    ) 
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        #region bRecvFlowerType
        iRet = TdrBufUtil.printVariable(ref destBuf,
            indent, separator,"[bRecvFlowerType]", "0x{0:x2}", bRecvFlowerType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        return iRet;
    }

    /// <summary>
    /// Validates and hands off; the buffer overload below never supplies a size.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(
         byte[] buffer,
         int size,
         ref uint sizeInfo
    ) 
    {
        if (buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(
         TdrReadBuf srcBuf,
         ref uint sizeInfo
    ) 
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

    /// <summary>
    /// One byte on the wire in every layout.
    /// </summary>
    public byte          bRecvFlowerType;
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
}
#endregion

#region RecvFlowerRecordForClient
/// <summary>
/// Record with one string (capacity 48) and twelve numeric fields of 1, 4 or 8 bytes. In the
/// compact layout a name of "abc" gives 45 bytes. In the fixed layout the name always takes 48
/// bytes, giving 85 bytes in total.
/// </summary>
public class RecvFlowerRecordForClient: IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Allocates only the name array; every numeric field starts at zero.
    /// </summary>
    public RecvFlowerRecordForClient()
    {
        szSenderRoleName = new byte[48];
    }

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR; 

        return iRet;
    }

    /// <summary>
    /// Same wrapper contract as in CSReqSendFlower: buffer and usedSize are updated only on
    /// success.
    /// </summary>
    public TdrError.ErrorType pack(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        uint cutVer
    ) 
    {
        if (buffer  == null || 
            buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    /// <summary>
    /// Writes the name with a length prefix in the third position, then eleven fixed-width numbers.
    /// </summary>
    public TdrError.ErrorType pack(
        ref TdrWriteBuf destBuf,
        uint cutVer
    ) 
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Same version clamp: 0 or values above CURRVERSION act as CURRVERSION, and values below
        // BASEVERSION are refused.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        #region bAnonymous
        iRet = destBuf.writeUInt8(bAnonymous);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region ullSenderRoleID
        iRet = destBuf.writeUInt64(ullSenderRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region szSenderRoleNameSizeInfo
        // Reserves the 4-byte length slot for the name, which is filled in after the text and its
        // terminator have been written.
        int iSenderRoleNamesize_IndirectOff = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region szSenderRoleName
        int iSenderRoleNameOff = destBuf.getUsedSize();

        // Names of 48 or more bytes before the first zero are rejected, so at most 47 text bytes
        // go out.
        int szSenderRoleNameCurrLen = TdrTypeUtil.cstrlen(szSenderRoleName);
        if (szSenderRoleNameCurrLen >= 48)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        iRet = destBuf.writeCString(
            szSenderRoleName,
            szSenderRoleNameCurrLen
        );
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(0x00);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The stored length includes the terminator: an empty name is stored as 1, "abc" as 4.
        int iSenderRoleName_SizeInfoSize = destBuf.getUsedSize() - iSenderRoleNameOff;
        iRet = destBuf.writeUInt32((uint)(iSenderRoleName_SizeInfoSize),
            iSenderRoleNamesize_IndirectOff);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region bSenderCountryID
        // The remaining fields are written at fixed width in declaration order, with no range
        // checks, so a bMonth of 13 is packed unchanged.
        iRet = destBuf.writeUInt8(bSenderCountryID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region dwFlowerItemNO
        iRet = destBuf.writeUInt32(dwFlowerItemNO);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region iSendFlowerCnt
        iRet = destBuf.writeInt32(iSendFlowerCnt);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region bIsSendToday
        iRet = destBuf.writeUInt8(bIsSendToday);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region iScore
        iRet = destBuf.writeInt32(iScore);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region iYear
        // iYear takes 4 bytes, while bMonth and bDay take 1 byte each. The date therefore spans
        // three separate fields rather than one value.
        iRet = destBuf.writeInt32(iYear);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region bMonth
        iRet = destBuf.writeUInt8(bMonth);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region bDay
        iRet = destBuf.writeUInt8(bDay);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region dwCurRecvFlowerSocre
        iRet = destBuf.writeUInt32(dwCurRecvFlowerSocre);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region iAffinityPoint
        iRet = destBuf.writeInt32(iAffinityPoint);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        return iRet;
    }

    /// <summary>
    /// As in the other unpack wrappers, usedSize reflects the read position even after a failure.
    /// </summary>
    public TdrError.ErrorType unpack(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        uint cutVer
    ) 
    {
        if (buffer  == null || 
            buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads fields in the same order pack wrote them. Only the name has a length prefix and
    /// consistency checks.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        #region bAnonymous
        iRet = srcBuf.readUInt8(ref this.bAnonymous);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region ullSenderRoleID
        iRet = srcBuf.readUInt64(ref this.ullSenderRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region szSenderRoleNameSizeInfo
        // Reads the name's 4-byte length and checks it against the remaining bytes before anything
        // else.
        uint szSenderRoleName_SizeInfo = 0;
        iRet = srcBuf.readUInt32(ref szSenderRoleName_SizeInfo);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (szSenderRoleName_SizeInfo > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        // Enlarges the array to exactly the received length when that length is larger than the
        // array and no more than 48. Longer lengths are refused.
        if (szSenderRoleName_SizeInfo > szSenderRoleName.GetLength(0)) 
        {
            if (szSenderRoleName_SizeInfo <= LENGTH_szSenderRoleName)
            {
                szSenderRoleName =new byte [szSenderRoleName_SizeInfo];
            }
            else
            {
                return  TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }

        // Length 0 is refused, since even an empty name carries its terminator.
        if (1 > szSenderRoleName_SizeInfo)
        {
            return  TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        #endregion

        #region szSenderRoleName
        iRet = srcBuf.readCString(ref this.szSenderRoleName, (int)szSenderRoleName_SizeInfo);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The last counted byte must be zero and must be the first zero; for example, length 4
        // with "ab\0\0" fails because 2 + 1 differs from 4.
        if (szSenderRoleName[szSenderRoleName_SizeInfo - 1] != 0x00)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        int iszSenderRoleNameRealSize = TdrTypeUtil.cstrlen(szSenderRoleName) + 1;
        if (szSenderRoleName_SizeInfo != iszSenderRoleNameRealSize)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        #endregion

        #region bSenderCountryID
        // After the name, every field is read at its fixed width. A short buffer fails at
        // whichever read runs out first.
        iRet = srcBuf.readUInt8(ref this.bSenderCountryID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region dwFlowerItemNO
        iRet = srcBuf.readUInt32(ref this.dwFlowerItemNO);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region iSendFlowerCnt
        iRet = srcBuf.readInt32(ref this.iSendFlowerCnt);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region bIsSendToday
        iRet = srcBuf.readUInt8(ref this.bIsSendToday);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region iScore
        iRet = srcBuf.readInt32(ref this.iScore);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region iYear
        iRet = srcBuf.readInt32(ref this.iYear);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region bMonth
        iRet = srcBuf.readUInt8(ref this.bMonth);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region bDay
        iRet = srcBuf.readUInt8(ref this.bDay);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region dwCurRecvFlowerSocre
        iRet = srcBuf.readUInt32(ref this.dwCurRecvFlowerSocre);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region iAffinityPoint
        iRet = srcBuf.readInt32(ref this.iAffinityPoint);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        return iRet;
    }

    /// <summary>
    /// byte[] entry for the fixed-width layout; usedSize is assigned on success and on failure
    /// alike.
    /// </summary>
    public TdrError.ErrorType load(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        uint cutVer
    ) 
    {
        if (buffer  == null || 
            buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Fixed layout of 85 bytes: the name is read as a full 48-byte field with no prefix, then the
    /// same twelve numbers as unpack. disableEndian is applied to the caller's buffer before the
    /// first read.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
    {
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        #region bAnonymous
        iRet = srcBuf.readUInt8(ref this.bAnonymous);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region ullSenderRoleID
        iRet = srcBuf.readUInt64(ref this.ullSenderRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region szSenderRoleName
        // A caller-set array shorter than 48 is replaced with one of LENGTH_szSenderRoleName
        // bytes, so the fixed read always has room.
        if (48 > szSenderRoleName.GetLength(0))
        {
            szSenderRoleName = new byte[LENGTH_szSenderRoleName];
        }

        // Reads all 48 bytes without checking for a terminator, unlike unpack.
        int iszSenderRoleNameCurrLen = 48;
        iRet = srcBuf.readCString(ref szSenderRoleName, iszSenderRoleNameCurrLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region bSenderCountryID
        iRet = srcBuf.readUInt8(ref this.bSenderCountryID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region dwFlowerItemNO
        iRet = srcBuf.readUInt32(ref this.dwFlowerItemNO);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region iSendFlowerCnt
        iRet = srcBuf.readInt32(ref this.iSendFlowerCnt);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region bIsSendToday
        iRet = srcBuf.readUInt8(ref this.bIsSendToday);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region iScore
        iRet = srcBuf.readInt32(ref this.iScore);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region iYear
        iRet = srcBuf.readInt32(ref this.iYear);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region bMonth
        iRet = srcBuf.readUInt8(ref this.bMonth);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region bDay
        iRet = srcBuf.readUInt8(ref this.bDay);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region dwCurRecvFlowerSocre
        iRet = srcBuf.readUInt32(ref this.dwCurRecvFlowerSocre);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region iAffinityPoint
        iRet = srcBuf.readInt32(ref this.iAffinityPoint);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        return iRet;
    }

    /// <summary>
    /// Copies the printed text into buffer whether or not printing succeeded.
    /// </summary>
    public TdrError.ErrorType visualize(
        ref string buffer,
        int indent,
        char separator
    ) 
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    /// <summary>
    /// Prints the fields in wire order. Byte fields, including bMonth and bDay, print in hex, so
    /// month 12 appears as 0x0c; iYear and the other wider integers print in decimal.
    /// </summary>
    public TdrError.ErrorType visualize(
        ref TdrVisualBuf destBuf,
        int indent,
        char separator
    ) 
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        #region bAnonymous
        iRet = TdrBufUtil.printVariable(ref destBuf,
            indent, separator,"[bAnonymous]", "0x{0:x2}", bAnonymous);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region ullSenderRoleID
        iRet = TdrBufUtil.printVariable(ref destBuf,
            indent, separator,"[ullSenderRoleID]", "{0:d}", ullSenderRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region szSenderRoleName
        iRet = TdrBufUtil.printString(ref destBuf,
            indent, separator, "[szSenderRoleName]", szSenderRoleName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region bSenderCountryID
        iRet = TdrBufUtil.printVariable(ref destBuf,
            indent, separator,"[bSenderCountryID]", "0x{0:x2}", bSenderCountryID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region dwFlowerItemNO
        iRet = TdrBufUtil.printVariable(ref destBuf,
            indent, separator,"[dwFlowerItemNO]", "{0:d}", dwFlowerItemNO);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region iSendFlowerCnt
        iRet = TdrBufUtil.printVariable(ref destBuf,
            indent, separator,"[iSendFlowerCnt]", "{0:d}", iSendFlowerCnt);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region bIsSendToday
        iRet = TdrBufUtil.printVariable(ref destBuf,
            indent, separator,"[bIsSendToday]", "0x{0:x2}", bIsSendToday);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region iScore
        iRet = TdrBufUtil.printVariable(ref destBuf,
            indent, separator,"[iScore]", "{0:d}", iScore);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region iYear
        iRet = TdrBufUtil.printVariable(ref destBuf,
            indent, separator,"[iYear]", "{0:d}", iYear);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region bMonth
        iRet = TdrBufUtil.printVariable(ref destBuf,
            indent, separator,"[bMonth]", "0x{0:x2}", bMonth);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region bDay
        iRet = TdrBufUtil.printVariable(ref destBuf,
            indent, separator,"[bDay]", "0x{0:x2}", bDay);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region dwCurRecvFlowerSocre
        iRet = TdrBufUtil.printVariable(ref destBuf,
            indent, separator,"[dwCurRecvFlowerSocre]", "{0:d}", dwCurRecvFlowerSocre);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        #region iAffinityPoint
        iRet = TdrBufUtil.printVariable(ref destBuf,
            indent, separator,"[iAffinityPoint]", "{0:d}", iAffinityPoint);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        #endregion

        return iRet;
    }

    /// <summary>
    /// Validates the array and size, then hands off. The result always comes from the overload
    /// below.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(
         byte[] buffer,
         int size,
         ref uint sizeInfo
    ) 
    {
        if (buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(
         TdrReadBuf srcBuf,
         ref uint sizeInfo
    ) 
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

    public byte          bAnonymous;
    public ulong         ullSenderRoleID;
    /// <summary>
    /// Zero-terminated name of capacity 48. unpack enlarges the array only for a longer received
    /// length; load restores it to 48 bytes if it is shorter.
    /// </summary>
    public byte[]        szSenderRoleName;
    public byte          bSenderCountryID;
    public uint          dwFlowerItemNO;
    public int           iSendFlowerCnt;
    /// <summary>
    /// One byte on the wire; visualize shows it in hex.
    /// </summary>
    public byte          bIsSendToday;
    public int           iScore;
    /// <summary>
    /// Year as a 4-byte signed integer. Month and day are separate single-byte fields with no range
    /// checks in any method here.
    /// </summary>
    public int           iYear;
    public byte          bMonth;
    public byte          bDay;
    public uint          dwCurRecvFlowerSocre;
    public int           iAffinityPoint;
    /// <summary>
    /// cutVer is clamped to CURRVERSION and must be at least BASEVERSION; both are 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Cap shared by unpack and load. pack and load also use the literal 48 for it, so changing one
    /// means changing all three.
    /// </summary>
    public static readonly uint LENGTH_szSenderRoleName = 48;
}
#endregion

}
