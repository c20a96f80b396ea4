
/*
 * Serializes a request made of an award-type byte and a key whose encoded form depends on that
 * type. pack, unpack and load each handle bAwardType first. They then pass it, widened to long, as
 * the selector to stKey's matching method, so the type byte that comes before the key in the
 * stream picks the key's layout. visualize passes the same selector, so the key is printed in the
 * form that was encoded. The byte[] overloads wrap the caller's array, and getSizeInfo always
 * reports that no size information is set.
 */
namespace net
{
    public class CSReqGetXsgiftAward : IPackable , IUnpackable , tsf4g_csharp_interface
    {
        /// <summary>
        /// Creates stKey up front; every method below calls into it without a null check.
        /// </summary>
        public CSReqGetXsgiftAward()
        {
            stKey = new AwardKeyInfo();
}



/// <summary>
/// A cutVer of 0 or above 10 is treated as 10, and that value reaches stKey.
/// </summary>
public static readonly uint BASEVERSION = (uint)(1);
public static readonly uint CURRVERSION = (uint)(10);

/// <summary>
/// Also serves as the selector for stKey, so changing it changes which form of the key is packed,
/// read and printed.
/// </summary>
public byte bAwardType ;
public AwardKeyInfo stKey ;

public TdrError.ErrorType construct()
{
    TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

    return _ret;
}

/// <summary>
/// buffer and usedSize are updated only when packing succeeds.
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

	_ret = destBuf.writeUInt8(bAwardType);

	if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
	{
		return _ret;
	}


    // The selector is taken from the byte just written, so a reader can recover it before decoding
    // the key; for example bAwardType 3 gives iSelect 3.
    long iSelect = (int)bAwardType;
	_ret = stKey.pack(iSelect, ref destBuf , cutVer);

    if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
    {
        return _ret;
    }
            

    return _ret;
}



/// <summary>
/// usedSize is set even when unpacking fails, showing how far reading got.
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

	// Must be read before stKey, because the key cannot be decoded without its selector.
	_ret = srcBuf.readUInt8(ref bAwardType);

	if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
	{
		return _ret;
	}


    long iSelect = (int)bAwardType;
	_ret = stKey.unpack(iSelect, ref srcBuf, cutVer);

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


public TdrError.ErrorType  load(ref TdrReadBuf srcBuf, uint cutVer)
{
    // Byte-order conversion is switched off on srcBuf before the type byte and key are read from
    // it.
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

	_ret = srcBuf.readUInt8(ref bAwardType);

	if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
	{
		return _ret;
	}


    // The selector is taken from the byte just loaded, in the same way as pack and unpack.
    long iSelect = (int)bAwardType;
	_ret = stKey.load(iSelect, ref srcBuf, cutVer);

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


public TdrError.ErrorType  visualize(ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;


    _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAwardType]", "{0:d}", bAwardType);

    if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
    { 
        return _ret;
    }

    _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stKey]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
    { 
        return _ret;
    }
    // Uses the same selector as pack, so the key is printed in the form that matches its encoding.
    long iSelect = (int)bAwardType;
    if (0 > indent)
    {
    	_ret = stKey.visualize(iSelect, ref destBuf, indent, separator);
    }
    else
    {
    	_ret = stKey.visualize(iSelect, ref destBuf, indent + 1, separator);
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
