/*
 * Carries a one-byte response payload, bResult, and moves it between this object, a byte buffer
 * and a readable text form. Each byte[] overload validates the caller's array, wraps it in a
 * reader or writer, and delegates to the matching buffer overload. The buffer overloads settle the
 * version and then write or read the single byte. load runs the same read as unpack after calling
 * disableEndian on the reader.
 */
namespace net
{
public class CSRspGetQiTianLeFinalAward : IPackable, IUnpackable ,tsf4g_csharp_interface
{
	/// <summary>
	/// With both version constants at 1, any cutVer a caller passes is treated as version 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// This is the whole wire form, one unsigned byte written and read by writeUInt8 and readUInt8.
	/// </summary>
	public byte bResult;

	public CSRspGetQiTianLeFinalAward()
	{
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
		return _ret;
	}
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or zero-length array, or a size beyond the array's length, before a
		// writer is built.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf _destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType _ret = this.pack(ref _destBuf, cutVer);

		if (TdrError.ErrorType.TDR_NO_ERROR == _ret)
		{
			// buffer and usedSize are written back only when packing succeeded. On error the
			// caller's usedSize is untouched.
			buffer = _destBuf.getBeginPtr();
			usedSize = _destBuf.getUsedSize();
		}

		return _ret;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

		// Both 0 and any value above CURRVERSION collapse to CURRVERSION. For example, cutVer 3
		// becomes 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		_ret = destBuf.writeUInt8(this.bResult);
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

		// usedSize is assigned even after a failed read, so it gives the reader's position at the
		// point of failure.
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

		_ret = srcBuf.readUInt8(ref this.bResult);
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
		// This call happens before the version check, so it runs even when load returns early.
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

		_ret = srcBuf.readUInt8(ref this.bResult);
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

		// bResult prints in decimal under the label "[bResult]".
		_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "{0:d}", this.bResult);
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
		// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call, and sizeInfo keeps the caller's
		// value.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}


}
}
