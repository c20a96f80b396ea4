/*
 * Converts a request carrying a single 64-bit unsigned ullBonusGID to and from bytes through the
 * Tdr buffer types, and prints it as a labelled decimal. The public byte-array methods validate
 * the array and size, build a TdrWriteBuf or TdrReadBuf over it, and call the overload that works
 * on that buffer object. That overload clamps cutVer before touching the field. load reads the
 * same bytes as unpack after first calling disableEndian. construct and getSizeInfo do no real
 * work.
 */
using net;

namespace net
{
public class CSReqOpenBonus : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// The only value this request carries. pack writes it, unpack and load overwrite it, and
    /// visualize prints it.
    /// </summary>
    public ulong ullBonusGID;

    public CSReqOpenBonus()
    {
    }

    /// <summary>
    /// cutVer is forced into range with these: 0 or anything greater than CURRVERSION becomes
    /// CURRVERSION, and anything smaller than BASEVERSION fails. Both are 1, so there is one
    /// layout.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;


    /// <summary>
    /// Leaves ullBonusGID untouched and always returns TDR_NO_ERROR.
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
        // A null or empty array, or a size larger than the array, fails here before any buffer
        // object is made.
        if (null == buffer
            || 0 == buffer.GetLength(0) 
            || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        // On error the caller's buffer and usedSize are left exactly as passed in.
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // On success, buffer is set from getBeginPtr and usedSize from getUsedSize of the writer.
        buffer = destBuf.getBeginPtr();

        usedSize = destBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // For instance, cutVer 0 or 4 becomes 1. The BASEVERSION comparison sees only the clamped
        // value.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // One UInt64 is the entire body, mirrored by a single readUInt64 in unpack and load.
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

        // Set whether or not unpack succeeded, so it reflects the bytes consumed up to any
        // failure.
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
        // Called before anything is read. Otherwise load does exactly what unpack does.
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

        // The caller receives the text even after a failure, holding whatever was printed before
        // it.
        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, 
                                        int indent, 
                                        char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // The value is printed in decimal under the label [ullBonusGID].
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
        // Rejects an empty array or a size beyond its length. Anything else gets the inner
        // overload's result.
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
        // Always answers TDR_ERR_HAVE_NOT_SET_SIZEINFO, with sizeInfo left untouched.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    
}
}// end namespace net
