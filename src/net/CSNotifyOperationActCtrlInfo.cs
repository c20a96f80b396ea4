/*
 * Serializes a count-prefixed list of ActCtrlInfo entries, capped at 50, as a network message. The
 * byte-array overloads of pack, unpack and load check the buffer, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and call the buffer overloads. Those overloads hand each entry to ActCtrlInfo's
 * method of the same name. pack and unpack carry only iActTypeNum entries after the count, while
 * load always reads 50. iActTypeNum and astActCtrlInfo are the shared state, and every method
 * reads or sets the count before it touches the array.
 */
namespace net
{
public class CSNotifyOperationActCtrlInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// Number of live entries in astActCtrlInfo; pack, unpack and visualize accept only 0 through
	/// 50 and return an error for anything else.
	/// </summary>
	public int iActTypeNum;
	public ActCtrlInfo[] astActCtrlInfo;
	public CSNotifyOperationActCtrlInfo()
	{
		// All 50 slots are filled here, so pack and load can call into any index they reach
		// without meeting a null entry.
		astActCtrlInfo = new ActCtrlInfo[50];
		for (int i=0; i<50; i++)
		{
			astActCtrlInfo[i] = new ActCtrlInfo();
		}
	}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

		return _error;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutver)
	{
		// An empty array, or a size larger than the array, is rejected before any write buffer is
		// built. buffer and usedSize are assigned only when packing succeeds, so on error the
		// caller's usedSize stays as it was.
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType _error = pack(ref destBuf, cutver);
		if (TdrError.ErrorType.TDR_NO_ERROR == _error)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return _error;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutver )
	{
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutver of 0 or above CURRVERSION is clamped to CURRVERSION. With both constants at 1,
		// inputs of 0, 1 and 7 all become 1, so the TDR_ERR_CUTVER_TOO_SMALL branch below cannot
		// be taken.
		if (0 == cutver || CURRVERSION < cutver)
		{
			cutver = CURRVERSION;
		}

		if (BASEVERSION > cutver)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The count is written before it is range-checked, so a negative or over-50 count returns
		// an error with the count already in the buffer.
		_error = destBuf.writeInt32(iActTypeNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
	 		return _error;
		}


		if (0 > iActTypeNum)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (50 < iActTypeNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Example: an iActTypeNum of 3 writes the count and then entries 0, 1 and 2. The length
		// check matters only if astActCtrlInfo has been replaced by a shorter array.
		if (astActCtrlInfo.Length < iActTypeNum)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}

		for (int i = 0; i < iActTypeNum; ++i)
		{
			_error = astActCtrlInfo[i].pack(ref destBuf, cutver);
			if( TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
		 		return _error;
			}
		}

		return _error;
	}
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutver)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType _error = unpack(ref srcBuf, cutver);
		// usedSize is set even when unpacking fails, so it reports how far reading got.
		usedSize = srcBuf.getUsedSize();
		return _error;
	}
	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutver)
	{
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutver || CURRVERSION < cutver)
		{
			cutver = CURRVERSION;
		}

		if (BASEVERSION > cutver)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		
		_error = srcBuf.readInt32(ref iActTypeNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
	 		return _error;
		}


		if (0 > iActTypeNum)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (50 < iActTypeNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// The array is reallocated to exactly iActTypeNum entries only when it is too short.
		// Otherwise it is reused, so slots at and beyond the count keep whatever they held before.
		if (astActCtrlInfo.Length < iActTypeNum)
		{
		    astActCtrlInfo = new ActCtrlInfo[iActTypeNum];
			for (int i1=0; i1<iActTypeNum; i1++)
			{
				astActCtrlInfo[i1] = new ActCtrlInfo();
			}	
		}

		for (int i = 0; i < iActTypeNum; ++i)
		{
			_error = astActCtrlInfo[i].unpack(ref srcBuf, cutver);
			if( TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
		 		return _error;
			}
		}

		return _error;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutver)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType _error = load(ref srcBuf, cutver);
		usedSize = srcBuf.getUsedSize();
		return _error;
	}
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutver)
	{
		// Unlike unpack, load calls disableEndian on the source buffer before reading, and it does
		// not range-check the count it reads.
		srcBuf.disableEndian();

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutver || CURRVERSION < cutver)
		{
			cutver = CURRVERSION;
		}

		if (BASEVERSION > cutver)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		_error = srcBuf.readInt32(ref iActTypeNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}


		// load expects a fixed layout of the count followed by all 50 entries. The array is grown
		// to 50 if needed, and every slot is read whatever iActTypeNum says.
		if (astActCtrlInfo.Length < 50)
		{
		    astActCtrlInfo = new ActCtrlInfo[50];
			for (int i1=0; i1<50; i1++)
			{
				astActCtrlInfo[i1] = new ActCtrlInfo();
			}	
		}

		for (int i = 0; i < 50; ++i)
		{
			_error = astActCtrlInfo[i].load(ref srcBuf, cutver);
			if( TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
		 		return _error;
			}
		}

		return _error;
	}


	public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType _error = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return _error;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;


		
		_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActTypeNum]", "{0:d}", iActTypeNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
		
		if (0 > iActTypeNum)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (50 < iActTypeNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for (int i = 0; i < iActTypeNum; ++i)
		{
			// Null slots are skipped. A negative indent is passed to entries unchanged; otherwise
			// each entry prints one level deeper.
			if (null == astActCtrlInfo[i]) continue;
			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astActCtrlInfo]", i, true);
			if( TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
			if (0 > indent)
			{
				_error = astActCtrlInfo[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				_error = astActCtrlInfo[i].visualize(ref destBuf, indent + 1, separator);
			}
			if( TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
		}
		
		return _error;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// Validates the buffer and then delegates, but both overloads end up returning
		// TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is never written.
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType _error = getSizeInfo(srcBuf, ref sizeInfo);
		return _error;
	}
	
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		//Can not use Meta IO Stream function to get size
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

	}

}// class
}
