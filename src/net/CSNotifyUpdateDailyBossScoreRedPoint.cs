/*
 * Serializes a one-byte notice holding the bShow flag. pack writes it, and unpack and load read it
 * back. load first switches off the reader's endian handling. The byte[] overloads check the array
 * and wrap it for the buffer overloads.
 */
namespace net
{public class CSNotifyUpdateDailyBossScoreRedPoint : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Nothing is allocated because bShow starts at 0.
    /// </summary>
    public CSNotifyUpdateDailyBossScoreRedPoint()
    {
    }

    public static readonly uint BASEVERSION = ((uint)1);
    public static readonly uint CURRVERSION = ((uint)1);
    public byte bShow;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// buffer and usedSize are written back only when packing succeeds. With one byte to write, a
    /// successful call gives usedSize 1 on a fresh buffer.
    /// </summary>
    public TdrError.ErrorType pack(/*out*/ref byte[] buffer, /*inout*/int size, ref int usedSize, /*inout*/uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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

    public TdrError.ErrorType pack(/*inout*/ref TdrWriteBuf destBuf, /*inout*/uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 or above CURRVERSION becomes CURRVERSION. Below BASEVERSION the call fails
        // before writing.
        if (0 == cutVer || CSNotifyUpdateDailyBossScoreRedPoint.CURRVERSION < cutVer)
        {
            cutVer = CSNotifyUpdateDailyBossScoreRedPoint.CURRVERSION;
        }
        if (CSNotifyUpdateDailyBossScoreRedPoint.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = destBuf.writeUInt8(bShow);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }

    /// <summary>
    /// usedSize is set from the reader even when decoding fails.
    /// </summary>
    public TdrError.ErrorType unpack(/*in*/ref byte[] buffer, /*inout*/int size, ref /*out*/int usedSize, /*inout*/uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }


    public TdrError.ErrorType unpack(/*inout*/ref TdrReadBuf srcBuf, /*inout*/uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CSNotifyUpdateDailyBossScoreRedPoint.CURRVERSION < cutVer)
        {
            cutVer = CSNotifyUpdateDailyBossScoreRedPoint.CURRVERSION;
        }
        if (CSNotifyUpdateDailyBossScoreRedPoint.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readUInt8(ref bShow);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }

    public TdrError.ErrorType load(/*in*/ref byte[] buffer, /*inout*/int size, ref /*out*/int usedSize, /*inout*/uint cutVer)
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


    /// <summary>
    /// Same single-byte read as unpack, but the reader's endian handling is switched off first.
    /// </summary>
    public TdrError.ErrorType load(/*inout*/ref TdrReadBuf srcBuf, /*inout*/uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CSNotifyUpdateDailyBossScoreRedPoint.CURRVERSION < cutVer)
        {
            cutVer = CSNotifyUpdateDailyBossScoreRedPoint.CURRVERSION;
        }
        if (CSNotifyUpdateDailyBossScoreRedPoint.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readUInt8(ref bShow);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }

    public TdrError.ErrorType visualize(/*out*/ref string buffer, /*inout*/int indent, /*inout*/char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(/*inout*/ref TdrVisualBuf destBuf, /*inout*/int indent, /*inout*/char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Printed as two-digit hex, so a value of 1 appears as 0x01 and 255 as 0xff.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bShow]", "0x{0:x2}", bShow);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet; 
        }

        return iRet;
    }

    /// <summary>
    /// Validates only the array's length and the size, then delegates.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any buffer without reading it.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(/*inout*/TdrReadBuf srcBuf, /*out*/ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
