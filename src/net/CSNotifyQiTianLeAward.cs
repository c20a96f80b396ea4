/*
 * Serializes a count-prefixed list of int32 sequence IDs, capped at 200, as a network message. The
 * byte-array overloads check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf, and call the
 * buffer overloads that do the work. pack and unpack move iSeqIDCnt IDs after the count. load
 * reads the count and then a fixed 200 IDs. visualize prints the count, an array header and the
 * IDs on one line.
 */
namespace net
{
public class CSNotifyQiTianLeAward : IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// Number of valid IDs in aiSeqID; pack, unpack and visualize return an error for values below
	/// 0 or above 200.
	/// </summary>
	public int iSeqIDCnt;
	public int[] aiSeqID;
	public CSNotifyQiTianLeAward()
	{
		// Sized to the 200-entry maximum, so neither pack nor load has to resize for any count
		// they accept.
		aiSeqID = new int[200];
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
		// Empty arrays and sizes beyond the array length are rejected up front. buffer and
		// usedSize are assigned only after a successful pack.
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

		// A cutver of 0 or above CURRVERSION becomes CURRVERSION. With both constants at 1, every
		// input ends up as 1, and the too-small check cannot fail.
		if (0 == cutver || CURRVERSION < cutver)
		{
			cutver = CURRVERSION;
		}

		if (BASEVERSION > cutver)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		_error = destBuf.writeInt32(iSeqIDCnt);
		if( TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
	 		return _error;
		}


		// The count has already been written when these checks run. Example: a count of 2 with IDs
		// 10 and 20 writes 2, 10 and 20, in that order.
		if (0 > iSeqIDCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (200 < iSeqIDCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		if (aiSeqID.Length < iSeqIDCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}

		for (int i = 0; i < iSeqIDCnt; ++i)
		{
			_error = destBuf.writeInt32( aiSeqID[i]);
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
		// usedSize is reported even after a failed read, showing how far the reader advanced.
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

		
		_error = srcBuf.readInt32(ref iSeqIDCnt);
		if( TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
	 		return _error;
		}


		if (0 > iSeqIDCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (200 < iSeqIDCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// A new array of exactly iSeqIDCnt ints is made only when the current one is too short. A
		// reused array keeps stale IDs past the count.
		if (aiSeqID.Length < iSeqIDCnt)
		{
		    aiSeqID = new int[iSeqIDCnt];
		}

		for (int i = 0; i < iSeqIDCnt; ++i)
		{
			_error = srcBuf.readInt32(ref aiSeqID[i]);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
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
		// Unlike unpack, load calls disableEndian first and does not range-check the count it
		// reads.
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

		_error = srcBuf.readInt32(ref iSeqIDCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}



		// load's layout is the count followed by exactly 200 IDs, so all 200 are read whatever
		// iSeqIDCnt says.
		if (aiSeqID.Length < 200)
		{
		    aiSeqID = new int[200];
		}
		for (int i = 0; i < 200; ++i)
		{
			_error = srcBuf.readInt32( ref aiSeqID[i]);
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


		
		_error = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iSeqIDCnt]","{0:d}", iSeqIDCnt);
		if(TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
		
		if (0 > iSeqIDCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (200 < iSeqIDCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// printArray emits the header with the count, and the loop then appends the first
		// iSeqIDCnt IDs on the same line.
		_error = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aiSeqID]", iSeqIDCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
		
		for (int i = 0; i < iSeqIDCnt; ++i)
		{
			// Each ID is followed by a space, so adjacent values stay apart in the output.
			_error = destBuf.sprintf("{0:d} ", aiSeqID[i]);
			if (TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}
		}
		
		// The separator closes the line of IDs, since the loop itself emits only the trailing
		// spaces.
		_error = destBuf.sprintf("{0}", separator);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
		
		return _error;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// Checks the buffer and delegates. The result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO, and
		// sizeInfo stays unchanged.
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
