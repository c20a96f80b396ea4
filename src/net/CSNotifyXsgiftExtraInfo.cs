
/*
 * Serializes a notice whose only content is an XsgiftExtraInfo block. pack, unpack and load
 * normalize cutVer and then forward to the same method on stExtraInfo, returning its result
 * unchanged. visualize prints that block one level deeper. The byte[] overloads wrap the caller's
 * array in a read or write buffer and report bytes used, and getSizeInfo always reports that no
 * size information is set.
 */
namespace net
{
    public class CSNotifyXsgiftExtraInfo : IPackable , IUnpackable , tsf4g_csharp_interface
    {
        /// <summary>
        /// Creates stExtraInfo up front; every method below calls into it without a null check.
        /// </summary>
        public CSNotifyXsgiftExtraInfo()
        {
            stExtraInfo = new XsgiftExtraInfo();
}



/// <summary>
/// With both bounds at 1, any cutVer, whether 0, 1 or 10, becomes 1 before it reaches stExtraInfo.
/// </summary>
public static readonly uint BASEVERSION = (uint)(1);
public static readonly uint CURRVERSION = (uint)(1);

public XsgiftExtraInfo stExtraInfo ;

public TdrError.ErrorType construct()
{
    TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

    return _ret;
}

/// <summary>
/// buffer and usedSize are updated only when packing succeeds; after an error the caller's usedSize
/// is left as it was.
/// </summary>
public TdrError.ErrorType  pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
    if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrWriteBuf dst = new TdrWriteBuf(ref buffer, size);
    TdrError.ErrorType _ret =  pack(ref dst, cutVer);
    if(TdrError.ErrorType.TDR_NO_ERROR == _ret)
    {
        buffer = dst.getBeginPtr();
        usedSize = dst.getUsedSize();
    }
    return _ret;
}


public TdrError.ErrorType  pack(ref TdrWriteBuf destBuf, uint cutVer)
{
    TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

    if (0 == cutVer || CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

	_ret = stExtraInfo.pack( ref destBuf , cutVer);

    if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
    {
        return _ret;
    }
            

    return _ret;
}



/// <summary>
/// usedSize is set even when unpacking fails, so it reflects how far reading got.
/// </summary>
public TdrError.ErrorType  unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
    if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf src = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType _ret =  unpack(ref src, cutVer);
    usedSize = src.getUsedSize();
    return _ret;
}



public TdrError.ErrorType  unpack(ref TdrReadBuf srcBuf, uint cutVer)
{
    TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

    if (0 == cutVer || CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

	_ret = stExtraInfo.unpack( ref srcBuf, cutVer);

    if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
    {
        return _ret;
    }
            

    return _ret;
}

public TdrError.ErrorType  load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
    if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf src = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType _ret =  load(ref src, cutVer);
    usedSize = src.getUsedSize();
    return _ret;
}


/// <summary>
/// Byte-order conversion is switched off on srcBuf before stExtraInfo loads from the same buffer.
/// </summary>
public TdrError.ErrorType  load(ref TdrReadBuf srcBuf, uint cutVer)
{
    srcBuf.disableEndian();
    TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

    if (0 == cutVer || CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

	_ret = stExtraInfo.load( ref srcBuf, cutVer);

    if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
    {
        return _ret;
    }
            

    return _ret;
}


public TdrError.ErrorType  visualize(ref string buffer, int indent, char separator)
{
    TdrVisualBuf dst = new TdrVisualBuf();
    TdrError.ErrorType _ret =  visualize(ref dst, indent, separator);
    buffer = dst.getVisualBuf();
    return _ret;
}


/// <summary>
/// Prints the field header at the current indent, then the nested dump at indent + 1, or at the
/// same negative indent if indent is below zero.
/// </summary>
public TdrError.ErrorType  visualize(ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;


    _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stExtraInfo]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
    { 
        return _ret;
    }
    if (0 > indent)
    {
    	_ret = stExtraInfo.visualize( ref destBuf, indent, separator);
    }
    else
    {
    	_ret = stExtraInfo.visualize( ref destBuf, indent + 1, separator);
    }
    	

    if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
    { 
        return _ret;
    }

    return _ret;
}


public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
{
    if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf src = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType _ret =  getSizeInfo(src, ref sizeInfo);
    return _ret;
}



/// <summary>
/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
/// </summary>
public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
{
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}

    }

}
