/*
 * Converts a counted list of up to 40 NewSvrActScoreRecTransCountryDeduct records to and from a
 * byte stream. iRecCnt is written first, followed by the elements, and each element converts
 * itself. pack and unpack move only iRecCnt elements and reject counts outside 0 to 40. load
 * always reads 40 elements, whatever the count says. visualize prints the count and then each used
 * element, one indent level deeper.
 */
using System;
namespace net
{
[Serializable]
public class NewSvrActScoreRecTransCountryDeductData : IPackable, IUnpackable, tsf4g_csharp_interface 
{
	/// <summary>
	/// Number of meaningful entries at the front of astRecList. pack, unpack and visualize enforce
	/// a range of 0 to 40.
	/// </summary>
	public int iRecCnt;
	[MetaAttribute(type=typeof(NewSvrActScoreRecTransCountryDeduct),count=40)]
	public NewSvrActScoreRecTransCountryDeduct[] astRecList;
	
	/// <summary>
	/// Pre-fills all 40 slots so that pack, load and visualize find an object at every index up to
	/// the capacity.
	/// </summary>
	public NewSvrActScoreRecTransCountryDeductData ()
	{
		astRecList = new NewSvrActScoreRecTransCountryDeduct[40];
		for (int i=0; i<40; ++i) {
			astRecList[i] = new NewSvrActScoreRecTransCountryDeduct();
		}
	}
	
	public static readonly uint BASEVERSION = 25;
	public static readonly uint CURRVERSION = 25;
	
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

		return _error;
	}
	
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType _error = pack(ref destBuf,cutVer);
	    if(_error == TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
	    }
	    return _error;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
	{
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
		// The count is written before the range check. An out-of-range count therefore returns an
		// error after its bytes are already in destBuf.
		_error = destBuf.writeInt32( iRecCnt);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;
			
		//范围检查
		if ( 0 > iRecCnt )
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if ( 40 < iRecCnt )
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// Covers an array that was replaced through the public field with a shorter one.
		if(astRecList.Length < iRecCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}

		// With iRecCnt 3, only elements 0 to 2 are written, and slots 3 to 39 are never encoded.
		for(int i=0;i<iRecCnt;i++)
		{
			_error = astRecList[i].pack(ref destBuf,cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;
		}

		return _error;
	}


	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType _error = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return _error;
	}
	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

		_error = srcBuf.readInt32(ref iRecCnt);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;
			
		//范围检查
		if ( 0 > iRecCnt )
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if ( 40 < iRecCnt )
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
		// Grows the array to exactly iRecCnt fresh elements only when it is too short. Otherwise
		// the existing array is kept, and entries past the count keep their old contents.
		if(astRecList.Length < iRecCnt)
		{
			astRecList = new NewSvrActScoreRecTransCountryDeduct[iRecCnt];
			for (int i=0; i<iRecCnt; ++i) {
				astRecList[i] = new NewSvrActScoreRecTransCountryDeduct();
			}
		}

		for(int i=0;i<iRecCnt;i++)
		{
			_error = astRecList[i].unpack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;
		}

		return _error;
	}
	
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType _error = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return _error;
	}
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
	    srcBuf.disableEndian();

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
		// Unlike unpack, the count read here is not range-checked, and it does not limit the loop
		// below.
		_error = srcBuf.readInt32(ref iRecCnt);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;
			
		// Ensures 40 slots, because load reads a fixed 40 element records. With iRecCnt 3, all 40
		// are still read from srcBuf.
		if(astRecList.Length < 40)
		{
			astRecList = new NewSvrActScoreRecTransCountryDeduct[40];
			for (int i=0; i<40; ++i) {
				astRecList[i] = new NewSvrActScoreRecTransCountryDeduct();
			}
		}

		for(int i=0;i<40;i++)
		{
			_error = astRecList[i].load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;
		}


		return _error;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType _error = visualize(ref destBuf,indent,separator);
		buffer = destBuf.getVisualBuf();
		return _error;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

		_error = TdrBufUtil.printVariable(ref destBuf,indent,separator,
				"[iRecCnt]","{0:d}",iRecCnt);
		if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		//范围检查
		if ( 0 > iRecCnt )
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if ( 40 < iRecCnt )
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// The range check above keeps i within 0 to 40, but an array shorter than iRecCnt is not
		// checked here.
		for (int i = 0; i < iRecCnt; i++)
		{
			// Null slots are skipped silently, so the printed indexes can have gaps.
			if (null == astRecList[i])
			{
				continue;
			}
			
			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRecList]", i, true);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;
			
			// A negative indent is passed to elements unchanged. Otherwise each element is nested
			// one level deeper than the count line.
			if (indent < 0)
			{
				_error = astRecList[i].visualize(ref destBuf, indent, separator); 
			}
			else
			{
				_error = astRecList[i].visualize(ref destBuf, indent+1, separator); 
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				return _error;
		}

		return _error;
	}
	
	public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
	{
		if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);			
		TdrError.ErrorType _error = getSizeInfo(srcBuf, ref sizeInfo);
		return _error;
	}
	
	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;	
	}
}

}
