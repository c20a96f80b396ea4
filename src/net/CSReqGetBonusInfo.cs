/*
 * Converts a request holding one 64-bit unsigned value, ullBonusGID, to and from bytes through the
 * Tdr buffer types, and formats it as labelled text. Each byte-array method checks the array and
 * size, wraps them in a TdrWriteBuf or TdrReadBuf, and passes the work to the overload that takes
 * the buffer object. That overload clamps cutVer and then moves the field. unpack and load read
 * the same layout, but load first calls disableEndian on the reader. getSizeInfo never yields a
 * size, and construct leaves the object as it is.
 */
using net;

namespace net
{
public class CSReqGetBonusInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// The whole payload. pack writes it, unpack and load fill it in, and visualize prints it; it
    /// stays 0 until one of the reads sets it.
    /// </summary>
    public ulong ullBonusGID;

    public CSReqGetBonusInfo()
    {
    }

    /// <summary>
    /// These two bound the cutVer argument: 0 or anything above CURRVERSION is replaced by
    /// CURRVERSION, and anything below BASEVERSION is rejected. With both at 1 there is one layout,
    /// and the field is written unconditionally.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;


    /// <summary>
    /// Sets nothing and always reports TDR_NO_ERROR, so ullBonusGID keeps whatever value it already
    /// has.
    /// </summary>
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
        // Rejects a null or zero-length array and a size larger than the array. A smaller size is
        // accepted, and it is the size the TdrWriteBuf is built with.
        if (null == buffer
            || 0 == buffer.GetLength(0) 
            || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        // On failure the method returns before buffer and usedSize are assigned, so both keep the
        // caller's values.
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // buffer is reassigned from the writer's getBeginPtr, and usedSize comes from its
        // getUsedSize.
        buffer = destBuf.getBeginPtr();

        usedSize = destBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Clamping example: cutVer 0 or 7 becomes 1, and cutVer 1 stays 1. The lower bound is
        // checked only after this.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // The identifier is the only thing written, so unpack and load must read exactly one
        // UInt64 to stay in step.
        iRet = destBuf.writeUInt64(ullBonusGID);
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

        // usedSize is copied even when the read failed, so it then reports how far the reader got
        // before the error.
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

        iRet = srcBuf.readUInt64(ref ullBonusGID);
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
        // Apart from this disableEndian call, made before any read, load follows the same steps as
        // unpack.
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

        iRet = srcBuf.readUInt64(ref ullBonusGID);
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

        // The text is handed back whether or not the inner call succeeded, so after an error the
        // caller sees what was printed before it.
        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, 
                                        int indent, 
                                        char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Prints the value as a decimal integer under the label [ullBonusGID].
        iRet = TdrBufUtil.printVariable(ref destBuf, 
                                        indent, 
                                        separator, 
                                        "[ullBonusGID]", 
                                        "{0:d}", 
                                         ullBonusGID);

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
        // Only an empty array or a size above its length is rejected here. Otherwise the result is
        // whatever the TdrReadBuf overload returns.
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
        // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as the caller passed
        // it.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    
}
}// end namespace net
