/*
 * Serializes a notice that carries up to 80 award entries, an optional extra-info block, three
 * festival entries and eight byte texts. pack and unpack use a compact layout. A one-byte count
 * says how many award entries follow, and the extra block appears only when its flag byte is 1.
 * Each text is written with a four-byte length that covers its bytes plus a trailing zero. load
 * instead reads a fixed layout: all 80 entries, the extra block, and 256 bytes per text. Each
 * nested object is handled by its own method of the same name, and the first result other than
 * TDR_NO_ERROR stops the walk and is returned.
 */
using System;


namespace net
{
    public class CSNotifyXsgiftAllEntry : IPackable , IUnpackable , tsf4g_csharp_interface
    {
        /// <summary>
        /// Preallocates every slot (80 award entries, 3 festival entries and 8 texts of 256 bytes
        /// each), so pack and unpack can index any slot up to those capacities.
        /// </summary>
        public CSNotifyXsgiftAllEntry()
        {
    astAwardEntry = new CSOneXsgiftAward[80];
    for (int i = 0; i < 80; ++i)
    {
        astAwardEntry[i] = new CSOneXsgiftAward();
    }
            stExtraInfo = new XsgiftExtraInfo();
    astFestivalInfo = new XsgiftFestivalText[3];
    for (int i = 0; i < 3; ++i)
    {
        astFestivalInfo[i] = new XsgiftFestivalText();
    }
            aszActText = new byte[8][];
    for (int i = 0; i < 8; ++i)
    {
        aszActText[i] = new byte[256];
    }
}



/// <summary>
/// Version window for cutVer: a requested version of 0 or above CURRVERSION is treated as
/// CURRVERSION (10), and anything below BASEVERSION is rejected.
/// </summary>
public static readonly uint BASEVERSION = (uint)(1);
public static readonly uint CURRVERSION = (uint)(10);

/// <summary>
/// Number of astAwardEntry slots that pack, unpack and visualize walk; values above 80 are rejected
/// with TDR_ERR_REFER_SURPASS_COUNT.
/// </summary>
public byte iAwardEntryCnt ;
public CSOneXsgiftAward[] astAwardEntry ;
/// <summary>
/// Only the value 1 makes pack, unpack and visualize include stExtraInfo; any other value, such as
/// 2, leaves it out.
/// </summary>
public byte bIsExtraDataExist ;
public XsgiftExtraInfo stExtraInfo ;
public XsgiftFestivalText[] astFestivalInfo ;
/// <summary>
/// Eight zero-terminated byte texts; pack rejects any whose length is 256 or more.
/// </summary>
public byte[][] aszActText ;

/// <summary>
/// Upper bound unpack allows when it grows a text array to fit an incoming length prefix.
/// </summary>
public static readonly uint LENGTH_aszActText = (uint)(256);

/// <summary>
/// Does no work and always reports success; the constructor has already set up all arrays.
/// </summary>
public TdrError.ErrorType construct()
{
    TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

    return _ret;
}

/// <summary>
/// Wraps buffer in a TdrWriteBuf limited to size bytes. buffer and usedSize are written back only
/// on success, so after an error the caller's usedSize keeps its previous value.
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

    // For example, cutVer 0 or 12 becomes 10 while 5 stays 5, and the result is passed down to
    // every nested pack.
    if (0 == cutVer || CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

	// The count byte is written before it is range-checked, so when TDR_ERR_REFER_SURPASS_COUNT is
	// returned that byte is already in destBuf.
	_ret = destBuf.writeUInt8(iAwardEntryCnt);

	if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
	{
		return _ret;
	}


    if(80 < iAwardEntryCnt)
    {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    }

    // Fires only if astAwardEntry has been replaced by a shorter array; the constructor's 80 slots
    // cover every count that passed the check above.
    if(astAwardEntry.Length < iAwardEntryCnt)
    {
     	return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;   
    }

    for (int i1 = 0; i1 < iAwardEntryCnt; ++i1)
    {
    	_ret = astAwardEntry[i1].pack( ref destBuf , cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
        {
            return _ret;
        }
        

    }

	_ret = destBuf.writeUInt8(bIsExtraDataExist);

	if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
	{
		return _ret;
	}

	// Any flag value other than exactly 1 writes nothing here, so the reader must see the same
	// flag byte to stay aligned with the stream.
	if (1 == bIsExtraDataExist)
	{
    	_ret = stExtraInfo.pack( ref destBuf , cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
        {
            return _ret;
        }
        

	}


    // All three festival entries are always written, with no count in front.
    for (int i1 = 0; i1 < 3; ++i1)
    {
    	_ret = astFestivalInfo[i1].pack( ref destBuf , cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
        {
            return _ret;
        }
        

    }

    // Each text goes out as a four-byte length, its bytes, then a zero byte. The length slot is
    // reserved first and filled in once the text size is known.
    for (UInt32 i = 0; i < 8; ++i)
    {
        int entry_idx = destBuf.getUsedSize();
        // Skips four bytes to leave room for the length, whose value is only known after the text
        // is written.
        _ret = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
        {
            return _ret;
        }

        int begin_idx = destBuf.getUsedSize();

        // Only the bytes counted by cstrlen are sent, not the whole 256-byte field; a count of 256
        // or more is rejected.
        int orig_size = TdrTypeUtil.cstrlen(aszActText[i]);
        if (orig_size >= 256)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        _ret = destBuf.writeCString(aszActText[i],orig_size);
        if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
        {
            return _ret;
        }

        _ret = destBuf.writeUInt8((byte)0);
        if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
        {
            return _ret;
        }

        // pack_size includes the appended zero: a 3-byte text gives 3 + 1 = 4, which is the prefix
        // unpack expects.
        int pack_size = destBuf.getUsedSize() -  begin_idx;

        // Back-fills the slot reserved at entry_idx with pack_size.
        _ret = destBuf.writeUInt32((UInt32)pack_size,entry_idx);
        if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
        {
            return _ret;
        }
    }

    return _ret;
}



/// <summary>
/// Unlike the pack wrapper, this sets usedSize even when unpacking fails, showing how far reading
/// got.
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

    // Same normalization as pack, so both sides pass the same cutVer to nested types.
    if (0 == cutVer || CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

	_ret = srcBuf.readUInt8(ref iAwardEntryCnt);

	if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
	{
		return _ret;
	}

    // A count above 80 is rejected before any entry is read, but the byte has already been stored
    // in iAwardEntryCnt.
    if(80 < iAwardEntryCnt)
    {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    }

    // Grows the array to exactly the incoming count only when it is shorter; the constructor's 80
    // slots already cover every accepted count.
    if (astAwardEntry.Length < iAwardEntryCnt)
    {
        astAwardEntry = new CSOneXsgiftAward[(int)iAwardEntryCnt];
        for (int i = 0; i < iAwardEntryCnt; ++i)
        {
            astAwardEntry[i] = new CSOneXsgiftAward();
        }
    }

    for (int i1 = 0; i1 < iAwardEntryCnt; ++i1)
    {
    	_ret = astAwardEntry[i1].unpack( ref srcBuf, cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
        {
            return _ret;
        }
        

    }

	_ret = srcBuf.readUInt8(ref bIsExtraDataExist);

	if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
	{
		return _ret;
	}

	// Mirrors pack: stExtraInfo is read only when the flag byte is exactly 1; otherwise it keeps
	// whatever it held before.
	if (1 == bIsExtraDataExist)
	{
    	_ret = stExtraInfo.unpack( ref srcBuf, cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
        {
            return _ret;
        }
        

	}


    for (int i1 = 0; i1 < 3; ++i1)
    {
    	_ret = astFestivalInfo[i1].unpack( ref srcBuf, cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
        {
            return _ret;
        }
        

    }

    // Each text is checked against its length prefix. The prefix must fit in the remaining input
    // and lie between 1 and 256. The bytes read must end in a zero and measure one more than their
    // cstrlen.
    for (int i = 0; i < 8; ++i)
    {
        UInt32 temp_ItemLen = 0;
        _ret = srcBuf.readUInt32(ref temp_ItemLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
        {

            return _ret;
        }

        if (temp_ItemLen > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        // A text array that is too small is reallocated to exactly temp_ItemLen bytes, so after
        // this call a text may be shorter than 256 bytes.
        if (temp_ItemLen > aszActText[i].GetLength(0))
        {
            if (temp_ItemLen <= LENGTH_aszActText)
            {
                aszActText[i] = new byte[temp_ItemLen];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }

        // A zero prefix is rejected because even an empty text carries its terminating zero.
        if (1 > temp_ItemLen)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        _ret = srcBuf.readCString(ref aszActText[i], (int)temp_ItemLen);

        if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
        {
            return _ret;
        }

        // Example: prefix 4 with bytes a, b, c, 0 passes both checks. Prefix 4 with a, 0, c, 0
        // ends in zero but gives cstrlen 1 plus 1 = 2, so it fails below.
        if (aszActText[i][temp_ItemLen - 1] != (byte)0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        int actual_size = TdrTypeUtil.cstrlen(aszActText[i]) + 1;
        if (temp_ItemLen != actual_size)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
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
/// Reads the fixed layout rather than the compact one: all 80 award entries whatever the count, the
/// flag byte, stExtraInfo whatever the flag, three festival entries, and 256 bytes per text.
/// </summary>
public TdrError.ErrorType  load(ref TdrReadBuf srcBuf, uint cutVer)
{
    // Byte-order conversion is switched off on srcBuf before any field is read, and nested loads
    // read from the same buffer.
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

	_ret = srcBuf.readUInt8(ref iAwardEntryCnt);

	if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
	{
		return _ret;
	}


    // Ensures 80 slots exist, because load fills every one regardless of iAwardEntryCnt.
    if (astAwardEntry.Length < 80)
    {
        astAwardEntry = new CSOneXsgiftAward[80];
        for (int i = 0; i < 80; ++i)
        {
            astAwardEntry[i] = new CSOneXsgiftAward();
        }
    }


    for (int i1 = 0; i1 < 80; ++i1)
    {
    	_ret = astAwardEntry[i1].load( ref srcBuf, cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
        {
            return _ret;
        }
        

    }

	_ret = srcBuf.readUInt8(ref bIsExtraDataExist);

	if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
	{
		return _ret;
	}


	_ret = stExtraInfo.load( ref srcBuf, cutVer);

    if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
    {
        return _ret;
    }
            



    for (int i1 = 0; i1 < 3; ++i1)
    {
    	_ret = astFestivalInfo[i1].load( ref srcBuf, cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
        {
            return _ret;
        }
        

    }

    // Widens any text slot that unpack shrank back to 256 bytes, then reads it with the fixed size
    // of 256.
    for (int i = 0; i < 8; ++i)
    {
        int size = 256;
        if (aszActText[i].GetLength(0) < size)
        {
            aszActText[i] = new byte[LENGTH_aszActText];
        }
        _ret = srcBuf.readCString(ref aszActText[i], size);
        if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
        {
            return _ret;
        }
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
/// Each field is printed under its bracketed name. Nested objects get indent + 1, unless indent is
/// negative, in which case it is passed on unchanged.
/// </summary>
public TdrError.ErrorType  visualize(ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;


    _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardEntryCnt]", "{0:d}", iAwardEntryCnt);

    if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
    { 
        return _ret;
    }

    // A count above 80 ends the dump with an error right after the count is printed, so no later
    // field appears.
    if (80 < iAwardEntryCnt)
    {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    }

    for (int i1 = 0; i1 < iAwardEntryCnt; ++i1)
    {
    	// Null slots are skipped, so their index is not printed either.
    	if (null == astAwardEntry[i1])
    	{
    		continue;   
    	}

    	_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAwardEntry]", i1, true);
    	if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
    	{ 
    	    return _ret;
    	}
    	if (0 > indent)
    	{
    		_ret = astAwardEntry[i1].visualize( ref destBuf, indent, separator);
    	}
    	else
    	{
    		_ret = astAwardEntry[i1].visualize( ref destBuf, indent + 1, separator);
    	}
    	

    if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
    { 
        return _ret;
    }
    }

    _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsExtraDataExist]", "{0:d}", bIsExtraDataExist);

    if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
    { 
        return _ret;
    }
    if (1 == bIsExtraDataExist)
    {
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
    }

    for (int i1 = 0; i1 < 3; ++i1)
    {
    	if (null == astFestivalInfo[i1])
    	{
    		continue;   
    	}

    	_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFestivalInfo]", i1, true);
    	if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
    	{ 
    	    return _ret;
    	}
    	if (0 > indent)
    	{
    		_ret = astFestivalInfo[i1].visualize( ref destBuf, indent, separator);
    	}
    	else
    	{
    		_ret = astFestivalInfo[i1].visualize( ref destBuf, indent + 1, separator);
    	}
    	

    if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
    { 
        return _ret;
    }
    }

    // All eight texts are printed, with no count or flag deciding which.
    for (int i = 0; i < 8; ++i)
    {
        _ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[aszActText]", i, aszActText[i]);
        if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
        {
            return _ret;
        }
    }

    return _ret;
}


/// <summary>
/// Only checks the buffer bounds and delegates, so the result is the fixed code below unless the
/// bounds check fails first.
/// </summary>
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
