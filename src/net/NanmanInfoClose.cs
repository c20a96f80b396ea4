/*
 * Serializes a record holding a country number, a zero-terminated name of at most 48 bytes and two
 * 32-bit time values, and prints it as text. The byte-array overloads check the buffer and
 * delegate to the buffer overloads, which clamp the cut version and process fields in declaration
 * order, returning the first non-success code. pack and unpack carry the name as a 4-byte length
 * followed by the name bytes and their terminator, and unpack checks that length against the
 * remaining data, the 48-byte limit and the terminator. load instead reads a fixed 48-byte name
 * with no length prefix.
 */
using System;

namespace net
{
public class NanmanInfoClose : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public Int32    LastLeaderKingCountry;
    /// <summary>
    /// Holds zero-terminated bytes. The constructor sizes it to 48, and unpack may replace it with
    /// an array exactly as long as the received count.
    /// </summary>
    public byte[]    LastLeaderKingName;
    public Int32    LastNanmanEndTime;
    public Int32    NextNanmanStartTime;
    public NanmanInfoClose()
    {
        LastLeaderKingName = new byte[48];
    }

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        return ret;
    }

    public static readonly UInt32 BASEVERSION = 1;

    public static readonly UInt32 CURRVERSION = 1;
    /// <summary>
    /// Limit for the name including its terminator. pack refuses 48 or more name bytes, unpack
    /// refuses counts above 48 when it must allocate, and load always reads exactly 48.
    /// </summary>
    public static readonly UInt32 LENGTH_LastLeaderKingName = 48;

    #region pack
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

        // buffer and usedSize change only on success.
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = destBuf.writeInt32(LastLeaderKingCountry);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // UsedSize_1 marks where the 4-byte length belongs. reserve skips over it so the name can
        // be written first and its length filled in afterwards.
        Int32 UsedSize_1 = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // UsedSize_2 is where the name bytes start, so the length measured from here covers only
        // the name plus its terminator.
        Int32 UsedSize_2 = destBuf.getUsedSize();
        int LastLeaderKingName_num = TdrTypeUtil.cstrlen(LastLeaderKingName);
        // Any name whose cstrlen is 48 or more is refused, which leaves at most 47 bytes plus the
        // zero written after them.
        if (LastLeaderKingName_num >= (int)LENGTH_LastLeaderKingName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        else
        {
            iRet = destBuf.writeCString(LastLeaderKingName, (int)LastLeaderKingName_num);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        // The terminator is written separately, because writeCString receives only the counted
        // name bytes.
        iRet = destBuf.writeUInt8(0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Worked example: for the name abc, three bytes plus the zero are written, so the count is
        // 4 and the whole record packs to 4 + 4 + 4 + 4 + 4 = 20 bytes.
        UInt32 cntLastLeaderKingName = (UInt32)(destBuf.getUsedSize() - UsedSize_2);
        // Passing UsedSize_1 writes the count into the reserved placeholder rather than appending
        // it.
        iRet = destBuf.writeUInt32(cntLastLeaderKingName, UsedSize_1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(LastNanmanEndTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(NextNanmanStartTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    #endregion
    #region unpack

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

        // usedSize is set even on failure, and then reports how far reading got.
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32(ref LastLeaderKingCountry);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The count is the name length including its terminator, as pack wrote it, so abc arrives
        // as 4.
        UInt32 cnt_LastLeaderKingName = 0;
        /* read count indicator for member LastLeaderKingName */
        iRet = srcBuf.readUInt32(ref cnt_LastLeaderKingName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // Checked against the unread bytes before any array is allocated, so an oversized count
        // fails early with a short-buffer error.
        if (cnt_LastLeaderKingName > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        // An existing array that is long enough is reused. A new one sized to the count is made
        // only for counts up to 48, and larger counts fail.
        if (LastLeaderKingName.GetLength(0) < cnt_LastLeaderKingName)
        {
            if (cnt_LastLeaderKingName <= LENGTH_LastLeaderKingName)
            {
                LastLeaderKingName = new byte[cnt_LastLeaderKingName];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }
        // A count of 0 is refused because the terminator alone needs one byte. Without this check,
        // the unsigned index cnt - 1 below would wrap around.
        if (1 > cnt_LastLeaderKingName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        iRet = srcBuf.readCString(ref LastLeaderKingName, (Int32)cnt_LastLeaderKingName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The last received byte must be the zero terminator.
        if (0 != LastLeaderKingName[cnt_LastLeaderKingName - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        {
            // cstrlen plus one must equal the count, so the first zero byte is the last one
            // received. abc followed by a zero with count 4 passes, while a, zero, b, zero gives 2
            // and fails.
            Int32 iCstrLen = (Int32)(TdrTypeUtil.cstrlen(LastLeaderKingName)+1);
            if (cnt_LastLeaderKingName != iCstrLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        }

        iRet = srcBuf.readInt32(ref LastNanmanEndTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref NextNanmanStartTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    #endregion
    #region load
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        // Unlike unpack, load calls disableEndian first and reads a fixed-width layout.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32(ref LastLeaderKingCountry);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

		// The name occupies exactly 48 bytes with no count prefix and no terminator check, so the
		// load layout is 4 + 48 + 4 + 4 = 60 bytes.
		uint cnt_LastLeaderKingName = 48;
        // An array shorter than 48, such as one unpack sized to a short count, is replaced before
        // the fixed-width read.
        if (LastLeaderKingName.GetLength(0) < cnt_LastLeaderKingName)
        {
			LastLeaderKingName = new byte[LENGTH_LastLeaderKingName];
        }
        iRet = srcBuf.readCString(ref LastLeaderKingName, (Int32)cnt_LastLeaderKingName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref LastNanmanEndTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref NextNanmanStartTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    #endregion
    #region visualize
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)//可视化输出
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

        // Assigned even after a failed print, so it may hold a partial listing.
        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[LastLeaderKingCountry]", "{0:d}", LastLeaderKingCountry);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The name goes through printString, while the other three fields print in decimal through
        // printVariable.
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[LastLeaderKingName]", LastLeaderKingName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[LastNanmanEndTime]", "{0:d}", LastNanmanEndTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[NextNanmanStartTime]", "{0:d}", NextNanmanStartTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    #endregion
        #region getInfo

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        // Returns the not-set code without touching srcBuf or sizeInfo.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    #endregion
}
}
