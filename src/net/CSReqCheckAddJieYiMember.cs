/*
 * Converts a message with the single signed 32-bit field iReserved to and from bytes using the
 * Tsf4g buffer types. The byte-array overloads of pack, unpack and load check their arguments,
 * wrap the array and pass it to the buffer overloads, which settle the version and then move the
 * field. load reads the same way as unpack, after first calling disableEndian on the read buffer.
 */
namespace net
{
public class CSReqCheckAddJieYiMember : IPackable, IUnpackable, tsf4g_csharp_interface
{

	/// <summary>
	/// BASEVERSION is the lowest version these methods accept and CURRVERSION the one they fall
	/// back to; both are 1, so every cutVer handled below ends up as 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public int iReserved;
	public CSReqCheckAddJieYiMember()
	{
	}

	/// <summary>
	/// Does no work: iReserved keeps its default zero, and TDR_NO_ERROR is always returned.
	/// </summary>
	public Tsf4g.TdrError.ErrorType construct()
	{
		Tsf4g.TdrError.ErrorType ret = Tsf4g.TdrError.ErrorType.TDR_NO_ERROR;

		return ret;
	}

	/// <summary>
	/// A null or empty array, or a size past the array's end, gives
	/// TDR_ERR_INVALID_BUFFER_PARAMETER before anything is written.
	/// </summary>
	public Tsf4g.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer|| 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return Tsf4g.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		Tsf4g.TdrWriteBuf destBuf = new Tsf4g.TdrWriteBuf(ref buffer, size);
		Tsf4g.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
		if(Tsf4g.TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			// buffer and usedSize are updated only on success, so after a failed write the
			// caller's usedSize is left as it was.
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
			// Example: a cutVer of 0 or 5 is replaced by 1 here, while 1 passes through unchanged.
			cutVer = CSReqCheckAddJieYiMember.CURRVERSION;
		}

		// 检查最小版本号
		if (CSReqCheckAddJieYiMember.BASEVERSION > cutVer)
		{
			// With both versions at 1, the adjusted cutVer is never below BASEVERSION, so this
			// return is not reached.
			return Tsf4g.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;			
		}

		// The writeInt32 here and the readInt32 calls in unpack and load must stay in step, or
		// packed bytes will not read back.
		ret = destBuf.writeInt32(this.iReserved);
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
		// Unlike pack, usedSize is copied even when the read fails, taking whatever the read
		// buffer reports at that point.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public Tsf4g.TdrError.ErrorType unpack(ref Tsf4g.TdrReadBuf srcBuf, uint cutVer)
	{
		Tsf4g.TdrError.ErrorType ret = Tsf4g.TdrError.ErrorType.TDR_NO_ERROR;

		// 处理cutver默认值
		if ((0==cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CSReqCheckAddJieYiMember.CURRVERSION;
		}

		// 检查最小版本号
		if (CSReqCheckAddJieYiMember.BASEVERSION > cutVer)
		{
			return Tsf4g.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt32(ref this.iReserved);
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
		// Runs before the version check, so the buffer is switched even if load then returns an
		// error.
		srcBuf.disableEndian();
		Tsf4g.TdrError.ErrorType ret = Tsf4g.TdrError.ErrorType.TDR_NO_ERROR;

		// 处理cutver默认值
		if ((0==cutVer) || (CSReqCheckAddJieYiMember.CURRVERSION < cutVer))
		{
			cutVer = CSReqCheckAddJieYiMember.CURRVERSION;
		}

		// 检查最小版本号
		if (CSReqCheckAddJieYiMember.BASEVERSION > cutVer)
		{
			return Tsf4g.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt32(ref this.iReserved);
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
        buffer = visualBuf.getVisualBuf();

		return ret;
	}

	public Tsf4g.TdrError.ErrorType visualize(ref Tsf4g.TdrVisualBuf destBuf, int indent, char separator)
	{
		Tsf4g.TdrError.ErrorType ret = Tsf4g.TdrError.ErrorType.TDR_NO_ERROR;

		ret = Tsf4g.TdrBufUtil.printVariable(ref destBuf, indent, separator,
			"[iReserved]", "{0:d}", 
			this.iReserved);
		if (Tsf4g.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}

	/// <summary>
	/// Checks only that the array is non-empty and that size fits, so the result is either a
	/// parameter error or TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	/// </summary>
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
		// sizeInfo is never written; callers get this error code and no size for this message.
		return Tsf4g.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	
}
}
