/*
 * Serializes and parses a message with one field, the 64-bit unsigned ullTargetRoleID, through
 * Tsf4g read and write buffers. Each byte-array method validates the array, wraps it and calls its
 * buffer overload; those overloads clamp cutVer to the supported version and then write or read
 * the field. load takes the same path as unpack after calling disableEndian on the read buffer.
 * visualize prints the field as text, and getSizeInfo always reports that no size is set.
 */
namespace net
{
public class CSReqTransJieYiMaster : IPackable, IUnpackable, tsf4g_csharp_interface
{

	/// <summary>
	/// Both set to 1: cutVer values 0 and anything above 1 are turned into 1 below, and 1 is kept.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public ulong ullTargetRoleID;
	public CSReqTransJieYiMaster()
	{
	}

	/// <summary>
	/// No setup: ullTargetRoleID stays at its default zero.
	/// </summary>
	public Tsf4g.TdrError.ErrorType construct()
	{
		Tsf4g.TdrError.ErrorType ret = Tsf4g.TdrError.ErrorType.TDR_NO_ERROR;

		return ret;
	}

	public Tsf4g.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Validation happens before the write buffer exists, so a bad array returns
		// TDR_ERR_INVALID_BUFFER_PARAMETER with buffer and usedSize unchanged.
		if(null == buffer|| 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return Tsf4g.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		Tsf4g.TdrWriteBuf destBuf = new Tsf4g.TdrWriteBuf(ref buffer, size);
		Tsf4g.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
		if(Tsf4g.TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			// buffer is reassigned to the write buffer's start array and usedSize to its count,
			// but only after a successful write.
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
			// Example: pack(ref buf, 0) and pack(ref buf, 7) both end up packing at version 1.
			cutVer = CSReqTransJieYiMaster.CURRVERSION;
		}

		// 检查最小版本号
		if (CSReqTransJieYiMaster.BASEVERSION > cutVer)
		{
			// Cannot fire while BASEVERSION and CURRVERSION are equal, since cutVer always ends as
			// CURRVERSION or a value not below BASEVERSION.
			return Tsf4g.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;			
		}

		// Written with writeUInt64; unpack and load must use readUInt64 on this same field to read
		// it back.
		ret = destBuf.writeUInt64(this.ullTargetRoleID);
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
		// Copied even when the read fails, unlike pack, which only sets usedSize on success.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public Tsf4g.TdrError.ErrorType unpack(ref Tsf4g.TdrReadBuf srcBuf, uint cutVer)
	{
		Tsf4g.TdrError.ErrorType ret = Tsf4g.TdrError.ErrorType.TDR_NO_ERROR;

		// 处理cutver默认值
		if ((0==cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CSReqTransJieYiMaster.CURRVERSION;
		}

		// 检查最小版本号
		if (CSReqTransJieYiMaster.BASEVERSION > cutVer)
		{
			return Tsf4g.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readUInt64(ref this.ullTargetRoleID);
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
		// Called before the version check, so the buffer is changed even if load returns
		// TDR_ERR_CUTVER_TOO_SMALL.
		srcBuf.disableEndian();
		Tsf4g.TdrError.ErrorType ret = Tsf4g.TdrError.ErrorType.TDR_NO_ERROR;

		// 处理cutver默认值
		if ((0==cutVer) || (CSReqTransJieYiMaster.CURRVERSION < cutVer))
		{
			cutVer = CSReqTransJieYiMaster.CURRVERSION;
		}

		// 检查最小版本号
		if (CSReqTransJieYiMaster.BASEVERSION > cutVer)
		{
			return Tsf4g.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readUInt64(ref this.ullTargetRoleID);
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

		// Prints under the label [ullTargetRoleID] with the decimal format {0:d}, using the
		// caller's indent and separator.
		ret = Tsf4g.TdrBufUtil.printVariable(ref destBuf, indent, separator,
			"[ullTargetRoleID]", "{0:d}", 
			this.ullTargetRoleID);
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
		// sizeInfo is left as the caller passed it.
		return Tsf4g.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	
}
}
