/*
 * Converts an open-result response to and from bytes and prints it as text. Its fields, always
 * handled in this order, are a one-byte bReceiveSucc, two 32-bit signed integers, a nested
 * BonusDisplayInfo and a one-byte bRangeType. The byte-array methods check the array and size,
 * wrap it in a TdrWriteBuf or TdrReadBuf, and delegate to the buffer-object overloads. Those
 * overloads clamp cutVer and hand the same buffer object and cutVer to the nested struct, so its
 * data sits between iSendTime and bRangeType. load mirrors unpack but calls disableEndian first
 * and uses the nested struct's load.
 */
using net;

namespace net
{
public class CSRspOpenBonus : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Handled as an unsigned byte and placed first.
    /// </summary>
    public byte bReceiveSucc;
    /// <summary>
    /// Signed 32-bit. It comes second, followed by iSendTime, which uses the same width.
    /// </summary>
    public int iReceiveValue;
    public int iSendTime;
    /// <summary>
    /// Created by the constructor and never reassigned by pack, unpack or load, which all call
    /// straight into it. If it were set to null, those calls would throw.
    /// </summary>
    public BonusDisplayInfo stBonusInfo;
    /// <summary>
    /// The last field, placed after the nested struct in every pack, unpack, load and visualize.
    /// </summary>
    public byte bRangeType;

    public CSRspOpenBonus()
    {
        // The nested struct must exist before any pack, unpack, load or visualize, since none of
        // them create it.
        stBonusInfo = new BonusDisplayInfo();
    }

    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;


    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }


    public TdrError.ErrorType pack(ref byte[] buffer, 
                                   int size, 
                                   ref int usedSize, 
                                   uint cutVer)
    {
        // Refuses a null or empty array and any size greater than the array's length.
        if (null == buffer
            || 0 == buffer.GetLength(0) 
            || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        // A failure returns before buffer and usedSize are assigned, so the caller's values are
        // kept.
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // On success, the caller's buffer comes from getBeginPtr and usedSize from getUsedSize of
        // the writer.
        buffer = destBuf.getBeginPtr();

        usedSize = destBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Example: cutVer 0 or 6 is clamped to 1. The clamped value, not the caller's, is what the
        // nested pack receives.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = destBuf.writeUInt8(bReceiveSucc);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iReceiveValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iSendTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The nested struct writes into the same destBuf, so its data lands between iSendTime and
        // bRangeType. An error from it stops packing before bRangeType is written.
        iRet = stBonusInfo.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(bRangeType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }




    public TdrError.ErrorType unpack(ref byte[] buffer, 
                                     int size, 
                                     ref int usedSize, 
                                     uint cutVer)
    {
        if (null == buffer
            || 0 == buffer.GetLength(0) 
            || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf
                                       , cutVer);

        // usedSize is assigned even when unpack returns an error, so it shows how far the reader
        // got.
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,
                                     uint cutVer)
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

        iRet = srcBuf.readUInt8(ref bReceiveSucc);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iReceiveValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iSendTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // A failure inside the nested unpack leaves the three scalars already updated and
        // bRangeType untouched.
        iRet = stBonusInfo.unpack(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref bRangeType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }
    



    public TdrError.ErrorType load(ref byte[] buffer, 
                                   int size, 
                                   ref int usedSize,
                                   uint cutVer)
    {
        if (null == buffer
            || 0 == buffer.GetLength(0) 
            || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf
                                     , cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf,
                                   uint cutVer)
    {
        // Runs on the reader before the first field is read and before stBonusInfo.load receives
        // the same reader.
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

        iRet = srcBuf.readUInt8(ref bReceiveSucc);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iReceiveValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iSendTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The nested struct is read with its own load here, not unpack, matching the outer call.
        iRet = stBonusInfo.load(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref bRangeType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }
    
    public TdrError.ErrorType visualize(ref string buffer, 
                                        int indent, 
                                        char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, 
                                            indent, 
                                            separator);

        // Handed back even when visualize failed, so the caller gets the lines printed up to the
        // error.
        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, 
                                        int indent, 
                                        char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, 
                                        indent, 
                                        separator, 
                                        "[bReceiveSucc]", 
                                        "{0:d}", 
                                         bReceiveSucc);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, 
                                        indent, 
                                        separator, 
                                        "[iReceiveValue]", 
                                        "{0:d}", 
                                         iReceiveValue);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, 
                                        indent, 
                                        separator, 
                                        "[iSendTime]", 
                                        "{0:d}", 
                                         iSendTime);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Prints a header line labelled [stBonusInfo] with no value. The nested struct then prints
        // its own fields below it.
        iRet = TdrBufUtil.printVariable(ref destBuf, 
                                        indent, 
                                        separator, 
                                        "[stBonusInfo]", 
                                        true);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // A negative indent is passed through as is. Otherwise the nested fields print one level
        // deeper, e.g. indent 0 becomes 1.
        if (0 > indent)
        {
            iRet = stBonusInfo.visualize(ref destBuf, 
                                         indent, 
                                         separator);
        }
        else
        {
            iRet = stBonusInfo.visualize(ref destBuf, 
                                         (indent + 1), 
                                         separator);
        }
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // bRangeType is printed at the outer indent again, so it lines up with the fields above
        // the nested block.
        iRet = TdrBufUtil.printVariable(ref destBuf, 
                                        indent, 
                                        separator, 
                                        "[bRangeType]", 
                                        "{0:d}", 
                                         bRangeType);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }


    public TdrError.ErrorType getSizeInfo(byte[] buffer, 
                                          int size, 
                                          ref uint sizeInfo)
    {
        // Only an empty array or a size larger than the array is refused. Otherwise the inner
        // overload's result is returned.
        if (0 == buffer.GetLength(0) 
            || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,
                                          ref uint sizeInfo)
    {
        // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as given.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    
}
}// end namespace net
