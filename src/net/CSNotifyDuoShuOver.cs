/*
 * Serializes a message whose only field is the 32-bit iReserve, through pack/unpack, a load path
 * that calls disableEndian before reading, and a text visualize. Each byte[] overload validates
 * the buffer, wraps it in a TdrWriteBuf or TdrReadBuf, and delegates to its same-named overload.
 * That overload clamps cutVer and then moves the single field. Errors come back as
 * TdrError.ErrorType values.
 */
namespace net
{
public class CSNotifyDuoShuOver :
    IPackable, IUnpackable, tsf4g_csharp_interface
{
    public int iReserve;  


    public CSNotifyDuoShuOver()

	{
    }


    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// A cutVer of 0, or one above this value, is lowered to it, so at version 1 every caller gets
    /// the same one-field layout.
    /// </summary>
    public static readonly uint CURRVERSION = 1;


    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
    }


    /// <summary>
    /// A null or empty buffer, or a size larger than the array, fails before any write; buffer and
    /// usedSize are updated only when packing succeeds.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null ||
            buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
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
    /// After the version clamp the whole payload is iReserve, so a successful pack writes exactly
    /// one 32-bit value.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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



        iRet = destBuf.writeInt32(iReserve);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


      return iRet;
    }


    /// <summary>
    /// usedSize is taken from the read buffer whatever the result, so a failed read still reports
    /// how far the buffer advanced.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null ||
            buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }


    /// <summary>
    /// Overwrites iReserve with the next 32-bit value in srcBuf; a read error is returned as is.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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


        iRet = srcBuf.readInt32(ref iReserve);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null ||
            buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret = load( ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    /// <summary>
    /// Reads the same single field as unpack, but first calls disableEndian on the srcBuf the
    /// caller passed in.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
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


        iRet = srcBuf.readInt32(ref iReserve);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }



        return iRet;
    }


    /// <summary>
    /// Builds a fresh TdrVisualBuf, so the returned string holds only this message's text; buffer
    /// is assigned even if visualize failed.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        
        buffer = destBuf.getVisualBuf();

        return iRet;
    }



    /// <summary>
    /// Emits iReserve in decimal through printVariable and returns that call's result.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
            "[iReserve]", "{0:d}", iReserve);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }




      return iRet;
    }



    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if ( buffer.GetLength(0)==0 ||  size > buffer.GetLength(0) ) 
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        ret = getSizeInfo(srcBuf, ref sizeInfo);

        return ret;
    }

    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, so callers cannot
    /// learn a message size from this type.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
