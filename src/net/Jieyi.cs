/*
 * Defines messages that convert between their fields and a byte buffer. The pack/unpack pair
 * handles a length-prefixed layout, load reads a fixed layout, and visualize renders indented
 * text. CSResJieYiInfo carries an id, a NUL-terminated name, a counted list of up to 40
 * CSJieYiMemberInfo entries and a CSJieYiBaseInfo; each nested entry is handed to that entry's own
 * pack, unpack, load or visualize in the same field order. The other three classes each carry a
 * single int, iReserved. Each byte[] overload of pack, unpack and load checks the array, wraps it
 * in a TdrWriteBuf or TdrReadBuf and calls the buffer-based overload. That overload clamps cutVer,
 * then writes or reads fields in declaration order and stops at the first error code.
 */
namespace net
{
/// <summary>
/// astMemberList always has 40 slots after construction, but pack writes and unpack fills only the
/// first wMemberNum of them, before stBaseInfo.
/// </summary>
public class CSResJieYiInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// BASEVERSION and CURRVERSION are both 1, so the clamping in pack, unpack and load turns every
    /// cutVer (0, 1 or anything larger) into 1, and the too-small branch is never taken with these
    /// values.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Capacity of szName including the terminating zero: pack accepts at most 47 text bytes, and
    /// unpack accepts a length prefix of at most 48.
    /// </summary>
    public static readonly uint LENGTH_szName = 48;

    public ulong ullJieYiID;
    public byte[] szName;
    /// <summary>
    /// Count of meaningful entries at the front of astMemberList; pack, unpack and visualize return
    /// TDR_ERR_REFER_SURPASS_COUNT for values above 40, while load stores it without that check.
    /// </summary>
    public ushort wMemberNum;
    public CSJieYiMemberInfo[] astMemberList;
    public CSJieYiBaseInfo stBaseInfo;

    /// <summary>
    /// Preallocates the name array and fills all 40 list slots and the base info with fresh
    /// objects, so unpack and load can read into existing entries without creating them first.
    /// </summary>
    public CSResJieYiInfo()
    {
        this.szName = new byte[48];
        this.astMemberList = new CSJieYiMemberInfo[40];
        for (int i = 0; i < 40; i++)
        {
            this.astMemberList[i] = new CSJieYiMemberInfo();
        }
        this.stBaseInfo = new CSJieYiBaseInfo();
    }

    /// <summary>
    /// Does no initialization and always reports success; field defaults come from the constructor.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType errorDesc = TdrError.ErrorType.TDR_NO_ERROR;
        return errorDesc;
    }

    /// <summary>
    /// buffer and usedSize are updated only when packing succeeds, so on any failure usedSize keeps
    /// the caller's value.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Rejects a null or empty array and a size larger than the array; a smaller size is passed
        // on as the writable size.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    /// <summary>
    /// Writes ullJieYiID, the length-prefixed name, wMemberNum, the first wMemberNum list entries
    /// and stBaseInfo, in that order; unpack reads the same order, so any reordering here must be
    /// mirrored there.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType errorDesc = TdrError.ErrorType.TDR_NO_ERROR;

        // 0 and any version above CURRVERSION become CURRVERSION; the clamped value is also passed
        // down to each nested pack.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        errorDesc = destBuf.writeUInt64(ullJieYiID);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        // Remembers where the 4-byte length prefix goes and reserves it, because the byte count is
        // known only after the string and its terminator are written.
        int m_nLenPosszName = destBuf.getUsedSize();
        errorDesc = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        int m_nValueBeginPosszName = destBuf.getUsedSize();

        // cstrlen counts bytes before the first zero; a name "abc" followed by zeros gives 3, and
        // a result of 48 or more is rejected so the terminator always fits in 48 bytes.
        int strLen = TdrTypeUtil.cstrlen(szName);
        if (strLen >= 48)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        errorDesc = destBuf.writeCString(szName, strLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        // The length passed to writeCString excludes the zero byte, so the terminator is written
        // here.
        errorDesc = destBuf.writeUInt8(0);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        // Back-patches the prefix with the bytes written since the reservation: for "abc" that is
        // 3 + 1 = 4, the same value unpack later compares with cstrlen + 1.
        int iLen = destBuf.getUsedSize() - m_nValueBeginPosszName;
        errorDesc = destBuf.writeUInt32((uint)iLen, m_nLenPosszName);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        // The count is written before the 40-entry check, so a failing check leaves it in destBuf;
        // the byte[] overload then leaves buffer and usedSize untouched.
        errorDesc = destBuf.writeUInt16(wMemberNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        if (40 < wMemberNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // Catches an astMemberList that was replaced by a shorter array; unlike unpack, pack does
        // not grow the list and fails instead.
        if (astMemberList.Length < wMemberNum)
        {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }

        System.Int32 i0;
        // Only the first wMemberNum entries are written, so a count of 0 emits no member bytes and
        // later slots are ignored.
        for (i0 = 0; i0 < wMemberNum; ++i0)
        {
            errorDesc = astMemberList[i0].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
            {
                return errorDesc;
            }
        }
        errorDesc = stBaseInfo.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        return errorDesc;

    }

    /// <summary>
    /// Unlike pack, usedSize is set even when unpacking fails, taken from the read buffer at the
    /// point where it stopped.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Stops at the first error, but fields read before it keep their new values, so a failed call
    /// can leave this object partly updated.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType errorDesc = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        errorDesc = srcBuf.readUInt64(ref ullJieYiID);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        uint unSzNameLen = 0;
        errorDesc = srcBuf.readUInt32(ref unSzNameLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        // The prefix may not claim more bytes than remain in srcBuf; this runs before any
        // allocation sized by the prefix.
        if (unSzNameLen > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        
        // szName grows to exactly the prefix length only when it is currently shorter and the
        // prefix is at most 48; it is never shrunk here.
        if (unSzNameLen > szName.GetLength(0))
        {
            if (unSzNameLen <= LENGTH_szName)
            {
                szName = new byte[unSzNameLen];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }

        // A prefix of 0 passes the size checks above and is rejected here, since even an empty
        // name needs its zero byte.
        const uint cunMinStrLenszName = 1;
        if (cunMinStrLenszName > unSzNameLen)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        errorDesc = srcBuf.readCString(ref szName, (int)unSzNameLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        // The last byte covered by the prefix must be the terminator.
        if (0 != szName[unSzNameLen - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        // Rejects embedded zeros: a prefix of 4 over the bytes a, 0, c, 0 passes the previous
        // check, but cstrlen gives 1 and 1 + 1 differs from 4.
        System.Int32 iStrLenszName = TdrTypeUtil.cstrlen(szName) + 1;
        if (unSzNameLen != iStrLenszName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        errorDesc = srcBuf.readUInt16(ref wMemberNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        // Bound is checked after wMemberNum has already been stored on this object.
        if (40 < wMemberNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // Unlike pack, a list shorter than wMemberNum is replaced by a new array of exactly
        // wMemberNum fresh entries, and the old entries are discarded.
        if (astMemberList.Length < wMemberNum)
        {
            astMemberList = new CSJieYiMemberInfo[wMemberNum];
            for (int i = 0; i < wMemberNum; i++)
            {
                astMemberList[i] = new CSJieYiMemberInfo();
            }
        }

        System.Int32 i1;
        // Only the first wMemberNum entries are overwritten; entries beyond the count keep their
        // earlier contents.
        for (i1 = 0; i1 < wMemberNum; ++i1)
        {
            errorDesc = astMemberList[i1].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
            {
                return errorDesc;
            }
        }
        errorDesc = stBaseInfo.unpack(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        return errorDesc;

    }

    /// <summary>
    /// Same argument checks and usedSize reporting as unpack, but reads the fixed layout of the
    /// buffer-based load.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Reads a fixed layout with no length prefixes: the id, exactly 48 name bytes, the count, then
    /// all 40 list entries whatever wMemberNum says, then stBaseInfo.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Calls disableEndian on the caller's buffer before any read; unpack makes no such call,
        // which is one way the two readers differ.
        srcBuf.disableEndian();

        TdrError.ErrorType errorDesc = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        errorDesc = srcBuf.readUInt64(ref ullJieYiID);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        // The name length is fixed at 48 rather than taken from the data, and the array is
        // reallocated to 48 if an earlier assignment left it shorter, so readCString always has
        // room.
        System.Int32 iSzNameCount = 48;

        if (szName.GetLength(0) < iSzNameCount)
        {
            szName = new byte[LENGTH_szName];
        }
        errorDesc = srcBuf.readCString(ref szName, iSzNameCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        // The count is not used to limit the loop below; load always reads 40 entries.
        errorDesc = srcBuf.readUInt16(ref wMemberNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        // Ensures 40 slots exist because every one is read below; a list of 40 or more is kept,
        // and only its first 40 entries are loaded.
        if (astMemberList.Length < 40)
        {
            astMemberList = new CSJieYiMemberInfo[40];
            for (int i = 0; i < 40; i++)
            {
                astMemberList[i] = new CSJieYiMemberInfo();
            }

        }
        System.Int32 i0;
        for (i0 = 0; i0 < 40; ++i0)
        {
            errorDesc = astMemberList[i0].load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
            {
                return errorDesc;
            }
        }
        errorDesc = stBaseInfo.load(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        return errorDesc;

    }

    /// <summary>
    /// Renders into a fresh TdrVisualBuf and returns its text even when rendering stops on an
    /// error, so buffer may hold partial output.
    /// </summary>
    public TdrError.ErrorType visualize(ref System.String buffer, System.Int32 indent, System.Char separator)
    {
        TdrVisualBuf tdrBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref tdrBuf, indent, separator);
        buffer = tdrBuf.getVisualBuf();
        return iRet;
    }

    /// <summary>
    /// Prints id, name and count, then each counted entry and stBaseInfo as nested blocks; a count
    /// above 40 fails after the count line has already been printed.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, System.Int32 indent, System.Char separator)
    {
        TdrError.ErrorType errorDesc = TdrError.ErrorType.TDR_NO_ERROR;

        errorDesc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullJieYiID]", "{0:d}", this.ullJieYiID);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        errorDesc = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        errorDesc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMemberNum]", "{0:d}", this.wMemberNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        if (40 < wMemberNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        System.Int32 i0;
        for (i0 = 0; i0 < wMemberNum; ++i0)
        {
            // Null slots within the counted range are skipped without a header line, so the output
            // has no entry for them.
            if (null == astMemberList[i0])
            {
                continue;
            }

            errorDesc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMemberList]", i0, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
            {
                return errorDesc;
            }

            // Nested entries get indent + 1 so they print one level deeper; a negative indent is
            // passed through unchanged instead of being incremented.
            if (0 > indent)
            {
                errorDesc = astMemberList[i0].visualize(ref destBuf, indent, separator);
            }
            else
            {
                errorDesc = astMemberList[i0].visualize(ref destBuf, ( indent + 1 ), separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
            {
                return errorDesc;
            }
        }
        // The header line for stBaseInfo is printed even when wMemberNum is 0.
        errorDesc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBaseInfo]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        if (0 > indent) {
            errorDesc = stBaseInfo.visualize(ref destBuf, indent, separator);
        }
        else
        {
            errorDesc = stBaseInfo.visualize(ref destBuf, ( indent + 1 ), separator);
        }
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        return errorDesc;

    }

    /// <summary>
    /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or an oversize size; otherwise
    /// it returns the buffer overload's fixed error.
    /// </summary>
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

    /// <summary>
    /// No size field is defined for this type, so this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
    /// without reading srcBuf or setting sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}

/// <summary>
/// Message with one int payload; pack, unpack and load each move only iReserved, so the whole
/// packed message is what writeInt32 produces for it.
/// </summary>
public class CSReqAcceptJieYiTask : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// The only field in all three formats; construct does not set it, so it starts at 0.
    /// </summary>
    public int iReserved;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType errorDesc = TdrError.ErrorType.TDR_NO_ERROR;
        return errorDesc;
    }

    /// <summary>
    /// On success buffer and usedSize are refreshed from the write buffer; on any error, including
    /// a rejected array, both keep the caller's values.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    /// <summary>
    /// Version clamping works as in CSResJieYiInfo even though no field depends on it: every cutVer
    /// becomes 1.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType errorDesc = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        errorDesc = destBuf.writeInt32(iReserved);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        return errorDesc;

    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Reads back exactly the one field pack writes; adding a field here requires the same addition
    /// in pack, load and visualize to keep the formats in step.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType errorDesc = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        errorDesc = srcBuf.readInt32(ref iReserved);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        return errorDesc;

    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Calls disableEndian before reading, as the other load methods do; apart from that, load and
    /// unpack read the same single field.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType errorDesc = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        errorDesc = srcBuf.readInt32(ref iReserved);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        return errorDesc;

    }

    public TdrError.ErrorType visualize(ref System.String buffer, System.Int32 indent, System.Char separator)
    {
        TdrVisualBuf tdrBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref tdrBuf, indent, separator);
        buffer = tdrBuf.getVisualBuf();
        return iRet;
    }

    /// <summary>
    /// Emits one line labelled [iReserved] using the {0:d} format.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, System.Int32 indent, System.Char separator)
    {
        TdrError.ErrorType errorDesc = TdrError.ErrorType.TDR_NO_ERROR;

        errorDesc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserved]", "{0:d}", this.iReserved);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        return errorDesc;

    }

    /// <summary>
    /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or oversize size; otherwise it
    /// returns the buffer overload's result, which is always TDR_ERR_HAVE_NOT_SET_SIZEINFO.
    /// </summary>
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
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}

/// <summary>
/// Same shape and wire layout as CSReqAcceptJieYiTask; bytes packed by either class can be unpacked
/// by the other, since both write and read only iReserved with the same version rules.
/// </summary>
public class CSNotifyAcceptJieYiTask : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    public int iReserved;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType errorDesc = TdrError.ErrorType.TDR_NO_ERROR;
        return errorDesc;
    }

    /// <summary>
    /// Nothing is written for a null or empty array or a size larger than the array.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    /// <summary>
    /// Writes iReserved after the cutVer clamp; with both version constants at 1 the clamp cannot
    /// fail.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType errorDesc = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        errorDesc = destBuf.writeInt32(iReserved);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        return errorDesc;

    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Any read error from srcBuf is returned unchanged, and iReserved is the only field affected.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType errorDesc = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        errorDesc = srcBuf.readInt32(ref iReserved);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        return errorDesc;

    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Calls disableEndian on srcBuf, then clamps cutVer and reads iReserved.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType errorDesc = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        errorDesc = srcBuf.readInt32(ref iReserved);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        return errorDesc;

    }

    public TdrError.ErrorType visualize(ref System.String buffer, System.Int32 indent, System.Char separator)
    {
        TdrVisualBuf tdrBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref tdrBuf, indent, separator);
        buffer = tdrBuf.getVisualBuf();
        return iRet;
    }

    /// <summary>
    /// Indent and separator are passed straight to TdrBufUtil.printVariable, since there are no
    /// nested blocks to indent.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, System.Int32 indent, System.Char separator)
    {
        TdrError.ErrorType errorDesc = TdrError.ErrorType.TDR_NO_ERROR;

        errorDesc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserved]", "{0:d}", this.iReserved);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        return errorDesc;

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

    /// <summary>
    /// Always fails without touching srcBuf or sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}

/// <summary>
/// Third single-int message with the same layout; at the byte level nothing distinguishes it from
/// the two classes above.
/// </summary>
public class CSReqCheckCommitJieYi : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    public int iReserved;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType errorDesc = TdrError.ErrorType.TDR_NO_ERROR;
        return errorDesc;
    }

    /// <summary>
    /// Validates the array and size before building the write buffer; usedSize changes only on
    /// success.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    /// <summary>
    /// Clamps cutVer as the other messages do, then writes iReserved as the whole payload.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType errorDesc = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        errorDesc = destBuf.writeInt32(iReserved);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        return errorDesc;

    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Reads the single field pack writes; a failure here is reported after usedSize has been taken
    /// by the byte[] overload.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType errorDesc = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        errorDesc = srcBuf.readInt32(ref iReserved);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        return errorDesc;

    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Calls disableEndian on srcBuf before reading iReserved, matching the other load methods.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType errorDesc = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        errorDesc = srcBuf.readInt32(ref iReserved);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        return errorDesc;

    }

    public TdrError.ErrorType visualize(ref System.String buffer, System.Int32 indent, System.Char separator)
    {
        TdrVisualBuf tdrBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref tdrBuf, indent, separator);
        buffer = tdrBuf.getVisualBuf();
        return iRet;
    }

    /// <summary>
    /// Produces a single [iReserved] line; there are no nested entries or count checks.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, System.Int32 indent, System.Char separator)
    {
        TdrError.ErrorType errorDesc = TdrError.ErrorType.TDR_NO_ERROR;

        errorDesc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserved]", "{0:d}", this.iReserved);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorDesc)
        {
            return errorDesc;
        }

        return errorDesc;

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

    /// <summary>
    /// No size field exists for this message, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on
    /// every call.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
