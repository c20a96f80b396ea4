/*
 * Serializes a message with one signed 32-bit field, iResult, and parses it back, using Tsf4g read
 * and write buffers. Every byte-array overload checks the array, wraps it and calls the buffer
 * overload, which fixes cutVer at the supported version before moving iResult. load differs from
 * unpack only in calling disableEndian on the read buffer first. visualize prints iResult, and
 * getSizeInfo always reports that no size information is set.
 */
namespace net
{
public class CSResTransJieYiMaster : IPackable, IUnpackable, tsf4g_csharp_interface
{

	/// <summary>
	/// Both are 1, so every call ends up using version 1 whatever cutVer it is given.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public int iResult;
	public CSResTransJieYiMaster()
	{
	}

	/// <summary>
	/// No initialisation: iResult stays at its default zero, and the result is always TDR_NO_ERROR.
	/// </summary>
	public Tsf4g.TdrError.ErrorType construct()
	{
		Tsf4g.TdrError.ErrorType ret = Tsf4g.TdrError.ErrorType.TDR_NO_ERROR;

		return ret;
	}

	public Tsf4g.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// A null buffer, an empty one, or a size larger than it ends the call with
		// TDR_ERR_INVALID_BUFFER_PARAMETER.
		if(null == buffer|| 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return Tsf4g.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		Tsf4g.TdrWriteBuf destBuf = new Tsf4g.TdrWriteBuf(ref buffer, size);
		Tsf4g.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
		if(Tsf4g.TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			// Only on success are buffer and usedSize replaced from the write buffer.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return ret;
	}

	public Tsf4g.TdrError.ErrorType pack(ref Tsf4g.TdrWriteBuf destBuf, uint cutVer)
	{
		Tsf4g.TdrError.ErrorType ret = Tsf4g.TdrError.ErrorType.TDR_NO_ERROR;

		// 处理cutver默认值
		if ((0==cutVer) || (CURRVERSION < cutVer))
		{
			// Example: cutVer 0 or 4 becomes 1; 1 passes through unchanged.
			cutVer = CSResTransJieYiMaster.CURRVERSION;
		}

		// 检查最小版本号
		if (CSResTransJieYiMaster.BASEVERSION > cutVer)
		{
			// With both versions equal to 1, the adjusted cutVer never falls below BASEVERSION, so
			// this does not return.
			return Tsf4g.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;			
		}

		// The width written here must match the readInt32 in unpack and load.
		ret = destBuf.writeInt32(this.iResult);
		if (Tsf4g.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}

	public Tsf4g.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return Tsf4g.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		Tsf4g.TdrReadBuf srcBuf = new Tsf4g.TdrReadBuf(ref buffer, size);
		Tsf4g.TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
		// Copied regardless of the read's result, unlike pack, which leaves usedSize alone on
		// failure.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public Tsf4g.TdrError.ErrorType unpack(ref Tsf4g.TdrReadBuf srcBuf, uint cutVer)
	{
		Tsf4g.TdrError.ErrorType ret = Tsf4g.TdrError.ErrorType.TDR_NO_ERROR;

		// 处理cutver默认值
		if ((0==cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CSResTransJieYiMaster.CURRVERSION;
		}

		// 检查最小版本号
		if (CSResTransJieYiMaster.BASEVERSION > cutVer)
		{
			return Tsf4g.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt32(ref this.iResult);
		if (Tsf4g.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}
    
	public Tsf4g.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return Tsf4g.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		Tsf4g.TdrReadBuf srcBuf = new Tsf4g.TdrReadBuf(ref buffer, size);
		Tsf4g.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
 
	public Tsf4g.TdrError.ErrorType load(ref Tsf4g.TdrReadBuf srcBuf, uint cutVer)
	{
		// Runs before the version checks; apart from this call, load behaves exactly like unpack.
		srcBuf.disableEndian();
		Tsf4g.TdrError.ErrorType ret = Tsf4g.TdrError.ErrorType.TDR_NO_ERROR;

		// 处理cutver默认值
		if ((0==cutVer) || (CSResTransJieYiMaster.CURRVERSION < cutVer))
		{
			cutVer = CSResTransJieYiMaster.CURRVERSION;
		}

		// 检查最小版本号
		if (CSResTransJieYiMaster.BASEVERSION > cutVer)
		{
			return Tsf4g.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt32(ref this.iResult);
		if (Tsf4g.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}


	public Tsf4g.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		Tsf4g.TdrVisualBuf visualBuf = new Tsf4g.TdrVisualBuf();
		Tsf4g.TdrError.ErrorType ret = this.visualize(ref visualBuf, indent, separator);
        // The printed text is copied out even when printVariable reported an error.
        buffer = visualBuf.getVisualBuf();

		return ret;
	}

	public Tsf4g.TdrError.ErrorType visualize(ref Tsf4g.TdrVisualBuf destBuf, int indent, char separator)
	{
		Tsf4g.TdrError.ErrorType ret = Tsf4g.TdrError.ErrorType.TDR_NO_ERROR;

		// Prints iResult under the label [iResult] with the decimal format {0:d}.
		ret = Tsf4g.TdrBufUtil.printVariable(ref destBuf, indent, separator,
			"[iResult]", "{0:d}", 
			this.iResult);
		if (Tsf4g.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}

	public Tsf4g.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// 参数检查
		if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return Tsf4g.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		Tsf4g.TdrReadBuf srcBuf = new Tsf4g.TdrReadBuf(ref buffer, size);
		Tsf4g.TdrError.ErrorType ret = this.getSizeInfo( srcBuf, ref sizeInfo);
		return ret;
	}

	public Tsf4g.TdrError.ErrorType getSizeInfo( Tsf4g.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// sizeInfo is never written, so callers get this error and no size.
		return Tsf4g.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	
}
}
