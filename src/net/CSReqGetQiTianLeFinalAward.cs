/*
 * Carries a one-byte request payload and converts it between this object, a byte buffer and a text
 * dump. The byte[] overloads of pack, unpack and load check the caller's array, wrap it in a
 * TdrWriteBuf or TdrReadBuf, and hand off to the buffer overloads. Those overloads settle the
 * version and then move bReserve. load differs from unpack only in calling disableEndian on the
 * reader before it reads.
 */
namespace net
{
public class CSReqGetQiTianLeFinalAward : IPackable, IUnpackable ,tsf4g_csharp_interface
{
	/// <summary>
	/// BASEVERSION and CURRVERSION bound the accepted cutVer. With both set to 1, every call works
	/// at version 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// This is the only field, so the packed message is this single unsigned byte.
	/// </summary>
	public byte bReserve;

	public CSReqGetQiTianLeFinalAward()
	{
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
		return _ret;
	}
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// A null or empty array, or a size larger than the array, is rejected before any write,
		// and usedSize keeps the caller's value.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf _destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType _ret = this.pack(ref _destBuf, cutVer);

		if (TdrError.ErrorType.TDR_NO_ERROR == _ret)
		{
			// buffer and usedSize are replaced only on success, so a failed pack leaves the
			// caller's usedSize as it was.
			buffer = _destBuf.getBeginPtr();
			usedSize = _destBuf.getUsedSize();
		}

		return _ret;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0, or one above CURRVERSION, means the current version. For example, 0
		// becomes 1 and 5 becomes 1, so the check below does not trip with these constants.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		_ret = destBuf.writeUInt8(this.bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		return _ret;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType _ret = this.unpack(ref _srcBuf, cutVer);

		// usedSize is set whether or not the read succeeded, so after a failure it reports how far
		// the reader got.
		usedSize = _srcBuf.getUsedSize();

		return _ret;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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

		_ret = srcBuf.readUInt8(ref this.bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		return _ret;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType _ret = this.load(ref _srcBuf, cutVer);

		usedSize = _srcBuf.getUsedSize();

		return _ret;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// This call is the one step that separates load from unpack.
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

		_ret = srcBuf.readUInt8(ref this.bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		return _ret;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		    TdrVisualBuf _visualBuf = new TdrVisualBuf();

        	TdrError.ErrorType _ret = this.visualize(ref _visualBuf, indent, separator);

		buffer = _visualBuf.getVisualBuf();

		return _ret;
	}
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

		// Writes the label with the value in decimal, for example 0 as "0".
		_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "{0:d}", this.bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		return _ret;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType _ret = this.getSizeInfo(srcBuf, ref sizeInfo);
		return _ret;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and leaves sizeInfo unchanged, so
		// this type yields no size prefix.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}


}
}
