/*
 * Converts a request made of two one-byte fields, bBonusStat followed by bPageNO, to and from
 * bytes with the Tdr buffer types, and prints them as labelled text. The byte-array entry points
 * validate the array and size, wrap them in a TdrWriteBuf or TdrReadBuf, and delegate to the
 * buffer-object overloads. Those overloads clamp cutVer and then handle the fields strictly in
 * declaration order. load uses the same layout as unpack but first calls disableEndian on the
 * reader. getSizeInfo never yields a size.
 */
using net;

namespace net
{
public class CSReqGetBonusList : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// bBonusStat is handled before bPageNO in every pack, unpack, load and visualize. That order
    /// is the layout, so both sides must keep it.
    /// </summary>
    public byte bBonusStat;
    public byte bPageNO;

    public CSReqGetBonusList()
    {
    }

    /// <summary>
    /// Bounds for cutVer: 0 or any value above CURRVERSION becomes CURRVERSION, and values below
    /// BASEVERSION are refused. With both at 1 there is a single layout.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;


    /// <summary>
    /// Performs no initialization and always returns TDR_NO_ERROR. Both bytes keep their current
    /// values.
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
        // Accepts any size from 1 up to the array length, and refuses a null or empty array.
        if (null == buffer
            || 0 == buffer.GetLength(0) 
            || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        // An error returns here, before buffer and usedSize are touched, so the caller's values
        // survive a failed pack.
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // After a successful pack, the caller's buffer reference is taken from the writer's
        // getBeginPtr, and usedSize from its getUsedSize.
        buffer = destBuf.getBeginPtr();

        usedSize = destBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Example: cutVer 0 or 9 is replaced by 1, and cutVer 1 is kept. Only then is it compared
        // with BASEVERSION.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // bBonusStat goes out first and bPageNO second. Swapping these writes would put the bytes
        // out of step with this class's unpack and load.
        iRet = destBuf.writeUInt8(bBonusStat);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(bPageNO);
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

        // Assigned even when unpack failed, so usedSize then shows how much the reader had
        // consumed up to the error.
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

        // If reading bPageNO fails, bBonusStat has already been overwritten, so a failed unpack
        // can leave the object half updated.
        iRet = srcBuf.readUInt8(ref bBonusStat);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref bPageNO);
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
        // The only difference from unpack: disableEndian is called on the reader before the
        // version check and the two reads.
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

        iRet = srcBuf.readUInt8(ref bBonusStat);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref bPageNO);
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

        // Returned even if the inner visualize failed, so the caller gets any lines printed before
        // the failure.
        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, 
                                        int indent, 
                                        char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Each byte is printed in decimal with its own call, bBonusStat first. If the first print
        // fails, bPageNO is never printed.
        iRet = TdrBufUtil.printVariable(ref destBuf, 
                                        indent, 
                                        separator, 
                                        "[bBonusStat]", 
                                        "{0:d}", 
                                         bBonusStat);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, 
                                        indent, 
                                        separator, 
                                        "[bPageNO]", 
                                        "{0:d}", 
                                         bPageNO);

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
        // Checks only for an empty array or a size past its end. Otherwise the TdrReadBuf overload
        // decides the result.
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
        // Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    
}
}// end namespace net
