/*
 * Request message whose only payload is one reserved byte, bReserve. The byte-array overloads
 * check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf, and call the buffer overloads. Those
 * overloads write or read that single unsigned 8-bit field. visualize prints the field, and
 * getSizeInfo reports size info as not set.
 */
namespace net
{
public class CSReqGetQiTianLeActInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// Sole field on the wire; no range is checked, and it is read and written as it stands.
	/// </summary>
	public byte bReserve;
	public CSReqGetQiTianLeActInfo()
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
		// Rejects an empty array or a size past its end. buffer and usedSize are assigned only
		// when pack succeeds.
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

		// A cutver of 0 or one above CURRVERSION is clamped to 1, so the following too-small check
		// cannot fail while both constants are 1.
		if (0 == cutver || CURRVERSION < cutver)
		{
			cutver = CURRVERSION;
		}

		if (BASEVERSION > cutver)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The whole encoding is this one byte, and any failure here comes straight from
		// writeUInt8.
		_error = destBuf.writeUInt8( bReserve);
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
		// usedSize is assigned even if unpack fails.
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

		
		_error = srcBuf.readUInt8( ref bReserve);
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
		// load differs from unpack only in calling disableEndian on the buffer before the read.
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

		_error = srcBuf.readUInt8( ref bReserve);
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


		
		// The byte is printed as a decimal number through the {0:d} format.
		_error = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bReserve]","{0:d}", bReserve);
		if(TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
		
		return _error;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// Checks the buffer, then delegates to an overload that always returns
		// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo alone.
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
