/*
 * Packs and unpacks a message with a single signed 32-bit field, iResult, using Tsf4g buffers. The
 * byte-array overloads check the array and size, wrap the array and delegate to the buffer
 * overloads, which normalise cutVer and then move iResult. load is unpack preceded by a
 * disableEndian call on the read buffer. visualize writes iResult as labelled decimal text, and
 * getSizeInfo has no size to report.
 */
namespace net
{
public class CSResAppointJieYiPos : IPackable, IUnpackable, tsf4g_csharp_interface
{

	/// <summary>
	/// Version range is just 1, so normalisation below always yields cutVer 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public int iResult;
	public CSResAppointJieYiPos()
	{
	}

	/// <summary>
	/// Nothing to initialise; iResult keeps its default zero.
	/// </summary>
	public Tsf4g.TdrError.ErrorType construct()
	{
		Tsf4g.TdrError.ErrorType ret = Tsf4g.TdrError.ErrorType.TDR_NO_ERROR;

		return ret;
	}

	public Tsf4g.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Returns TDR_ERR_INVALID_BUFFER_PARAMETER when buffer is null, empty, or shorter than
		// size.
		if(null == buffer|| 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return Tsf4g.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		Tsf4g.TdrWriteBuf destBuf = new Tsf4g.TdrWriteBuf(ref buffer, size);
		Tsf4g.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
		if(Tsf4g.TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			// Reached only when writing succeeded; on failure usedSize keeps the caller's value.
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
			// Example: cutVer 0 or 2 becomes 1 here; cutVer 1 is left alone.
			cutVer = CSResAppointJieYiPos.CURRVERSION;
		}

		// 检查最小版本号
		if (CSResAppointJieYiPos.BASEVERSION > cutVer)
		{
			// Unreachable while both versions are 1, because the adjusted cutVer is then always 1.
			return Tsf4g.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;			
		}

		// Must match the readInt32 in unpack and load, or bytes packed here will not read back
		// into iResult.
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
		// Set even on failure, so the caller gets the read buffer's count at the point the read
		// stopped.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public Tsf4g.TdrError.ErrorType unpack(ref Tsf4g.TdrReadBuf srcBuf, uint cutVer)
	{
		Tsf4g.TdrError.ErrorType ret = Tsf4g.TdrError.ErrorType.TDR_NO_ERROR;

		// 处理cutver默认值
		if ((0==cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CSResAppointJieYiPos.CURRVERSION;
		}

		// 检查最小版本号
		if (CSResAppointJieYiPos.BASEVERSION > cutVer)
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
		// The only step that differs from unpack; it runs before the version checks.
		srcBuf.disableEndian();
		Tsf4g.TdrError.ErrorType ret = Tsf4g.TdrError.ErrorType.TDR_NO_ERROR;

		// 处理cutver默认值
		if ((0==cutVer) || (CSResAppointJieYiPos.CURRVERSION < cutVer))
		{
			cutVer = CSResAppointJieYiPos.CURRVERSION;
		}

		// 检查最小版本号
		if (CSResAppointJieYiPos.BASEVERSION > cutVer)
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
        // Copied into buffer whatever printVariable returned.
        buffer = visualBuf.getVisualBuf();

		return ret;
	}

	public Tsf4g.TdrError.ErrorType visualize(ref Tsf4g.TdrVisualBuf destBuf, int indent, char separator)
	{
		Tsf4g.TdrError.ErrorType ret = Tsf4g.TdrError.ErrorType.TDR_NO_ERROR;

		// Prints iResult with the decimal format {0:d} under the label [iResult].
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
		// sizeInfo is never assigned; this code is always returned.
		return Tsf4g.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	
}
}
