/*
 * Per-sequence progress record with four fixed fields: iSeq, bIsFinished, bIsAwarded and wCount.
 * pack writes them in declaration order as an int32, two uint8 values and a uint16, and unpack and
 * load read them back in the same order, so that order is the wire format. The byte-array
 * overloads check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf, and delegate. visualize
 * prints one line per field, and getSizeInfo reports size info as not set.
 */
namespace net
{
public class ClientQiTianLeActInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public int iSeq;
	/// <summary>
	/// Stored as a full byte; nothing here limits it to 0 or 1.
	/// </summary>
	public byte bIsFinished;
	public byte bIsAwarded;
	/// <summary>
	/// Unsigned 16-bit, so it holds 0 through 65535.
	/// </summary>
	public ushort wCount;
	public ClientQiTianLeActInfo()
	{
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
		// Rejects an empty array or a size past its end. buffer and usedSize change only when
		// packing succeeds.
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

		// A cutver of 0 or above 1 becomes 1, and with BASEVERSION also 1 the version check after
		// it never fails.
		if (0 == cutver || CURRVERSION < cutver)
		{
			cutver = CURRVERSION;
		}

		if (BASEVERSION > cutver)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Each write stops at the first error, leaving earlier fields already in the buffer.
		_error = destBuf.writeInt32(iSeq);
		if( TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
	 		return _error;
		}

		_error = destBuf.writeUInt8( bIsFinished);
		if( TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
	 		return _error;
		}

		_error = destBuf.writeUInt8( bIsAwarded);
		if( TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
	 		return _error;
		}

		// wCount goes last. Changing the order of these writes without matching unpack and load
		// would misread every field from that point on.
		_error = destBuf.writeUInt16( wCount);
		if( TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
	 		return _error;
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
		// usedSize is set even on failure, so it shows how many bytes were consumed.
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

		
		// Reads mirror pack exactly. There is no count or array to range-check, and a failure
		// partway leaves the earlier fields already overwritten.
		_error = srcBuf.readInt32(ref iSeq);
		if( TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
	 		return _error;
		}

		_error = srcBuf.readUInt8( ref bIsFinished);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}


		_error = srcBuf.readUInt8( ref bIsAwarded);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}


		_error = srcBuf.readUInt16( ref wCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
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
		// Apart from calling disableEndian first, load reads the same four fields in the same
		// order as unpack.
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

		_error = srcBuf.readInt32(ref iSeq);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}

		_error = srcBuf.readUInt8( ref bIsFinished);
		if( TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
	 		return _error;
		}

		_error = srcBuf.readUInt8( ref bIsAwarded);
		if( TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
	 		return _error;
		}

		_error = srcBuf.readUInt16( ref wCount);
		if( TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
	 		return _error;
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


		
		// Fields are printed in wire order, and the {0:d} format shows the byte and ushort fields
		// as decimal numbers.
		_error = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iSeq]","{0:d}", iSeq);
		if(TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
		
		_error = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bIsFinished]","{0:d}", bIsFinished);
		if(TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
		
		_error = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bIsAwarded]","{0:d}", bIsAwarded);
		if(TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
		
		_error = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[wCount]","{0:d}", wCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
		
		return _error;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// Checks the buffer, then delegates to an overload that always returns
		// TDR_ERR_HAVE_NOT_SET_SIZEINFO without writing sizeInfo.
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
