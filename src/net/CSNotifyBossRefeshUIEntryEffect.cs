/*
 * Serializes a two-field notice made of a 32-bit NPC number and a country byte, which is 5 bytes
 * in total. pack writes the fields in that order, and unpack and load read them back in the same
 * order. load differs only in switching off the reader's endian handling first. The byte[]
 * overloads validate the array and delegate to the buffer overloads.
 */
namespace net
{public class CSNotifyBossRefeshUIEntryEffect : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Nothing is allocated because both fields are value types that start at 0.
    /// </summary>
    public CSNotifyBossRefeshUIEntryEffect()
    {
    }

    public static readonly uint BASEVERSION = ((uint)1);
    public static readonly uint CURRVERSION = ((uint)1);
    public uint dwNpcNO;
    public byte bCountryID;

    /// <summary>
    /// Reports success without changing any field.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Rejects a null or empty array or an oversized size. buffer and usedSize are updated only
    /// when packing succeeds.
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

        // A cutVer of 0 or above CURRVERSION is treated as CURRVERSION. Below BASEVERSION the call
        // fails before writing.
        if (0 == cutVer || CSNotifyBossRefeshUIEntryEffect.CURRVERSION < cutVer)
        {
            cutVer = CSNotifyBossRefeshUIEntryEffect.CURRVERSION;
        }
        if (CSNotifyBossRefeshUIEntryEffect.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // The NPC number goes first as 4 bytes, then the country as 1 byte. unpack and load depend
        // on this order.
        iRet = destBuf.writeUInt32(dwNpcNO);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = destBuf.writeUInt8(bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }

    /// <summary>
    /// usedSize is set from the reader even on failure, so it shows how many bytes were consumed.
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


    /// <summary>
    /// If the NPC number cannot be read, the country byte is left as it was.
    /// </summary>
    public TdrError.ErrorType unpack(/*inout*/ref TdrReadBuf srcBuf, /*inout*/uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CSNotifyBossRefeshUIEntryEffect.CURRVERSION < cutVer)
        {
            cutVer = CSNotifyBossRefeshUIEntryEffect.CURRVERSION;
        }
        if (CSNotifyBossRefeshUIEntryEffect.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readUInt32(ref dwNpcNO);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = srcBuf.readUInt8(ref bCountryID);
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
    /// Same field order as unpack. The reader's endian handling is switched off before the first
    /// read.
    /// </summary>
    public TdrError.ErrorType load(/*inout*/ref TdrReadBuf srcBuf, /*inout*/uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CSNotifyBossRefeshUIEntryEffect.CURRVERSION < cutVer)
        {
            cutVer = CSNotifyBossRefeshUIEntryEffect.CURRVERSION;
        }
        if (CSNotifyBossRefeshUIEntryEffect.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readUInt32(ref dwNpcNO);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = srcBuf.readUInt8(ref bCountryID);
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

    /// <summary>
    /// Prints both fields in decimal. The first failing print ends the call with its error code.
    /// </summary>
    public TdrError.ErrorType visualize(/*inout*/ref TdrVisualBuf destBuf, /*inout*/int indent, /*inout*/char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNpcNO]", "{0:d}", dwNpcNO);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet; 
        }


        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "{0:d}", bCountryID);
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
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input, so no size can be read from this
    /// message.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(/*inout*/TdrReadBuf srcBuf, /*out*/ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
