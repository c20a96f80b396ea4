/*
 * Serialises a per-player record: two 64-bit ids, two byte strings of 48-byte capacity, a byte and
 * an int32. From version 11 on, the record also carries two more numbers and a nested
 * JieYiTaskData. Some fields carry version gates. pack writes a gated field only when cutVer
 * reaches its VERSION_ constant, and unpack and load read it in that case or else reset it to zero
 * or call construct on the nested struct. pack and unpack move each string as a four-byte length,
 * the content bytes and a closing zero, while load reads each string as a fixed 48-byte block.
 * Byte-array overloads wrap the caller's array and delegate to the buffer overloads.
 */
namespace net
{
// struct PlayerDBJieYiData
public class PlayerDBJieYiData : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// cutVer is clamped into this window first: 0 or any value above 11 becomes 11.
    /// </summary>
    public static readonly uint BASEVERSION = (uint)(1);
    public static readonly uint CURRVERSION = (uint)(11);
    /// <summary>
    /// A gated field exists in the data only when cutVer is at least its value. cutVer 9 includes
    /// ullTmpJieYiID (8) but omits the three version-11 members, and cutVer 7 omits all four.
    /// </summary>
    public static readonly uint VERSION_ullTmpJieYiID = (uint)(8);
    public static readonly uint VERSION_iLastNotifyHelpTime = (uint)(11);
    public static readonly uint VERSION_nNotifyHelpKilledCnt = (uint)(11);
    public static readonly uint VERSION_stJieYiTaskData = (uint)(11);
    /// <summary>
    /// Capacity of each string including its closing zero. pack allows at most 47 content bytes,
    /// unpack rejects a length prefix above 48, and load reads exactly 48 bytes.
    /// </summary>
    public static readonly uint LENGTH_szName = (uint)(48);
    public static readonly uint LENGTH_szNickName = (uint)(48);
    public ulong ullTmpJieYiID;
    public ulong ullJieYiID;
    public byte[] szName;
    public byte[] szNickName;
    public byte bOfficialPos;
    public int iLastQuitJieYiTime;
    public int iLastNotifyHelpTime;
    public ushort nNotifyHelpKilledCnt;
    public JieYiTaskData stJieYiTaskData;

    /// <summary>
    /// Both strings start as 48 zero bytes, which is the capacity load reads and the largest length
    /// unpack accepts without replacing the array.
    /// </summary>
    public PlayerDBJieYiData()
    {
        szName = new byte[48];
        szNickName = new byte[48];
        stJieYiTaskData = new JieYiTaskData();
    }

    /// <summary>
    /// Changes nothing and always returns TDR_NO_ERROR.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // check input params
        if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType ret = pack(ref srcBuf, cutVer);

        // buffer and usedSize are updated only on success; on failure the caller's values stay as
        // passed.
        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = srcBuf.getBeginPtr();
            usedSize = srcBuf.getUsedSize();
        }

        return ret;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // Example: cutVer 0 or 20 becomes 11, and cutVer 8 is kept, so ullTmpJieYiID is written
        // but the version-11 members are not.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // ullTmpJieYiID is the first thing written when cutVer is 8 or more. Below that, the
        // record starts directly with ullJieYiID.
        if (VERSION_ullTmpJieYiID <= cutVer)
        {
            ret = destBuf.writeUInt64(ullTmpJieYiID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }

        ret = destBuf.writeUInt64(ullJieYiID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        // Four bytes are reserved for the length here and patched after the string is written,
        // because the packed length is known only once the content and its terminator are in the
        // buffer.
        int szName_sizepos = destBuf.getUsedSize();
        ret = destBuf.reserve(sizeof(uint));
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        // The packed length is measured from this position, after the reserved slot, so it
        // excludes the four length bytes themselves.
        int szName_pos = destBuf.getUsedSize();
       int szNameActualLen = TdrTypeUtil.cstrlen(szName);
        // The content length must be below 48 so that the content plus its single terminator fits
        // in LENGTH_szName. A content length of 48 returns TDR_ERR_STR_LEN_TOO_BIG before anything
        // is written.
        if (szNameActualLen >= LENGTH_szName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        ret = destBuf.writeCString(szName, szNameActualLen);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        // One zero byte is appended after the content, so the packed length is the content length
        // plus one. For example, three content bytes are followed by 0, and 4 goes into the
        // reserved slot.
        ret = destBuf.writeUInt8(0);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        int szName_pack_len = (destBuf.getUsedSize() - szName_pos);
        // This overload writes the length at szName_sizepos, filling the slot reserved above
        // rather than appending.
        ret = destBuf.writeUInt32((uint)szName_pack_len, szName_sizepos);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // szNickName follows the same reserve, write, terminate and patch sequence, with its own
        // 48-byte limit.
        int szNickName_sizepos = destBuf.getUsedSize();
        ret = destBuf.reserve(sizeof(uint));
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        int szNickName_pos = destBuf.getUsedSize();
       int szNickNameActualLen = TdrTypeUtil.cstrlen(szNickName);
        if (szNickNameActualLen >= LENGTH_szNickName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        ret = destBuf.writeCString(szNickName, szNickNameActualLen);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = destBuf.writeUInt8(0);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        int szNickName_pack_len = (destBuf.getUsedSize() - szNickName_pos);
        ret = destBuf.writeUInt32((uint)szNickName_pack_len, szNickName_sizepos);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = destBuf.writeUInt8(bOfficialPos);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = destBuf.writeInt32(iLastQuitJieYiTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        // cutVer has been clamped to at most 11, so the version-11 members are written only when
        // cutVer is exactly 11. For cutVer 8 to 10, the record ends after iLastQuitJieYiTime.
        if (VERSION_iLastNotifyHelpTime <= cutVer)
        {
            ret = destBuf.writeInt32(iLastNotifyHelpTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }

        if (VERSION_nNotifyHelpKilledCnt <= cutVer)
        {
            ret = destBuf.writeUInt16(nNotifyHelpKilledCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }

        if (VERSION_stJieYiTaskData <= cutVer)
        {
            // The nested struct is packed with the same cutVer, so its own version gates follow
            // this record's.
            ret = stJieYiTaskData.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }

        return ret;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // check input params
        if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret = unpack(ref destBuf, cutVer);
        // usedSize is set from the read buffer even when unpack returns an error.
        usedSize = destBuf.getUsedSize();

        return ret;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        if (VERSION_ullTmpJieYiID <= cutVer)
        {
            ret = srcBuf.readUInt64(ref ullTmpJieYiID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }
        else
        {
            ullTmpJieYiID = 0;
        }

        ret = srcBuf.readUInt64(ref ullJieYiID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        // Each string is preceded by the uint32 length that pack patched in, which counts the
        // content plus its terminator.
        uint szName_pack_len = 0;
        ret = srcBuf.readUInt32(ref szName_pack_len);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        // The checks run in this order. A prefix larger than the remaining bytes gives
        // TDR_ERR_SHORT_BUF_FOR_READ. A prefix larger than the current array and above 48 gives
        // TDR_ERR_STR_LEN_TOO_BIG, while one that is merely larger than the array gets a new array
        // of that size. A prefix of 0 gives TDR_ERR_STR_LEN_TOO_SMALL.
        if (szName_pack_len > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if (szName_pack_len > szName.GetLength(0))
        {
            if (szName_pack_len > LENGTH_szName) // input inside buffer protect
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // The array is replaced only when it is shorter than the prefix. The default 48-byte
            // array is reused for any valid prefix.
            szName = new byte[szName_pack_len];
        }
        if (1 > szName_pack_len)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        ret = srcBuf.readCString(ref szName, (int)szName_pack_len);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        // The last packed byte must be the terminator, and the prefix must equal cstrlen of the
        // array plus one, the same relation pack used when it wrote content plus one zero. A
        // mismatch returns TDR_ERR_STR_LEN_CONFLICT.
        if (szName[szName_pack_len-1] != 0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        int szName_len = TdrTypeUtil.cstrlen(szName) + 1;
        if (szName_pack_len != szName_len)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        // szNickName is read with the same prefix, size, allocation and terminator checks, with
        // its own 48-byte limit.
        uint szNickName_pack_len = 0;
        ret = srcBuf.readUInt32(ref szNickName_pack_len);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        if (szNickName_pack_len > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if (szNickName_pack_len > szNickName.GetLength(0))
        {
            if (szNickName_pack_len > LENGTH_szNickName) // input inside buffer protect
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            szNickName = new byte[szNickName_pack_len];
        }
        if (1 > szNickName_pack_len)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        ret = srcBuf.readCString(ref szNickName, (int)szNickName_pack_len);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        if (szNickName[szNickName_pack_len-1] != 0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        int szNickName_len = TdrTypeUtil.cstrlen(szNickName) + 1;
        if (szNickName_pack_len != szNickName_len)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        ret = srcBuf.readUInt8(ref bOfficialPos);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref iLastQuitJieYiTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        // The version-11 members are read only at cutVer 11; for lower versions they are reset to
        // zero.
        if (VERSION_iLastNotifyHelpTime <= cutVer)
        {
            ret = srcBuf.readInt32(ref iLastNotifyHelpTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }
        else
        {
            iLastNotifyHelpTime = 0;
        }

        if (VERSION_nNotifyHelpKilledCnt <= cutVer)
        {
            ret = srcBuf.readUInt16(ref nNotifyHelpKilledCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }
        else
        {
            nNotifyHelpKilledCnt = 0;
        }

        if (VERSION_stJieYiTaskData <= cutVer)
        {
            // The nested struct is unpacked with the same cutVer.
            ret = stJieYiTaskData.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }
        else
        {
            // When the task data is absent at this cutVer, construct is called on the nested
            // struct instead of reading it, and any error it returns is passed on.
            ret = stJieYiTaskData.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }

        return ret;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // check input params
        if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        // usedSize is set from the read buffer even when load returns an error.
        usedSize = srcBuf.getUsedSize();

        return ret;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // disableEndian is called before the first read, so every field here and in the nested
        // struct is read with that setting.
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        if (VERSION_ullTmpJieYiID <= cutVer)
        {
            ret = srcBuf.readUInt64(ref ullTmpJieYiID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }
        else
        {
            ullTmpJieYiID = 0;
        }

        ret = srcBuf.readUInt64(ref ullJieYiID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        // load's layout has no length prefix. Each string is read as a block of exactly 48 bytes,
        // after the array is grown to 48 if it is shorter. load therefore does not follow the
        // length-prefixed layout that pack writes, and it makes no terminator checks.
        int szName_len = (int)(LENGTH_szName);
        if (szName.GetLength(0) < szName_len)
        {
            szName = new byte[LENGTH_szName];
        }
        ret = srcBuf.readCString(ref szName, szName_len);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        // szNickName is read the same way, as a fixed 48-byte block.
        int szNickName_len = (int)(LENGTH_szNickName);
        if (szNickName.GetLength(0) < szNickName_len)
        {
            szNickName = new byte[LENGTH_szNickName];
        }
        ret = srcBuf.readCString(ref szNickName, szNickName_len);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = srcBuf.readUInt8(ref bOfficialPos);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref iLastQuitJieYiTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        // The version gates match unpack: these members are read only at cutVer 11 and are zeroed
        // otherwise.
        if (VERSION_iLastNotifyHelpTime <= cutVer)
        {
            ret = srcBuf.readInt32(ref iLastNotifyHelpTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }
        else
        {
            iLastNotifyHelpTime = 0;
        }

        if (VERSION_nNotifyHelpKilledCnt <= cutVer)
        {
            ret = srcBuf.readUInt16(ref nNotifyHelpKilledCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }
        else
        {
            nNotifyHelpKilledCnt = 0;
        }

        // The nested struct goes through its own load with the same cutVer, or through construct
        // when it is absent.
        if (VERSION_stJieYiTaskData <= cutVer)
        {
            ret = stJieYiTaskData.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }
        else
        {
            ret = stJieYiTaskData.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }


        return ret;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf visualBuf = new TdrVisualBuf();

        TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
        buffer = visualBuf.getVisualBuf();

        return ret;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {        
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // visualize prints every member regardless of version gates, so members zeroed by an older
        // cutVer appear with value 0.
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTmpJieYiID]", "{0:d}", ullTmpJieYiID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullJieYiID]", "{0:d}", ullJieYiID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // The byte strings go through printString rather than a numeric format.
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szNickName]", szNickName);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOfficialPos]", "{0:d}", bOfficialPos);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastQuitJieYiTime]", "{0:d}", iLastQuitJieYiTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastNotifyHelpTime]", "{0:d}", iLastNotifyHelpTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nNotifyHelpKilledCnt]", "{0:d}", nNotifyHelpKilledCnt);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // The [stJieYiTaskData] header is printed before the nested fields.
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stJieYiTaskData]", true);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // A negative indent is passed to the nested struct unchanged; otherwise its fields are
        // printed one level deeper.
        if (0 > indent)
        {
            ret = stJieYiTaskData.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = stJieYiTaskData.visualize(ref destBuf, indent + 1, separator);
        }
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;

        }

        return ret;
    }


    /// <summary>
    /// Validates and wraps the buffer, then defers to the overload below.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        // check input params
        if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
        return ret;
    }

    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

}
}
