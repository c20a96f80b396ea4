/*
 * Packs, unpacks and prints a message with two fields: the 64-bit unsigned ullTargetRoleID
 * followed by the byte bOfficialPos. The byte-array entry points check the array, wrap it in a
 * Tsf4g write or read buffer and call the buffer overloads. Those overloads settle cutVer, then
 * handle the two fields in a fixed order and stop at the first failing call. load matches unpack
 * except that it calls disableEndian on the read buffer first. getSizeInfo never yields a size.
 */
namespace net
{
public class CSReqDeposeJieYiPos : IPackable, IUnpackable, tsf4g_csharp_interface
{

	/// <summary>
	/// Both are 1, so any cutVer is forced to 1 and the version checks below never reject.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public ulong ullTargetRoleID;
	/// <summary>
	/// Moved as one unsigned byte, so it holds values from 0 to 255.
	/// </summary>
	public byte bOfficialPos;
	public CSReqDeposeJieYiPos()
	{
	}

	/// <summary>
	/// Leaves both fields at their default zero and always reports TDR_NO_ERROR.
	/// </summary>
	public Tsf4g.TdrError.ErrorType construct()
	{
		Tsf4g.TdrError.ErrorType ret = Tsf4g.TdrError.ErrorType.TDR_NO_ERROR;

		return ret;
	}

	public Tsf4g.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects null, an empty array, or a size larger than the array, before creating the write
		// buffer.
		if(null == buffer|| 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return Tsf4g.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		Tsf4g.TdrWriteBuf destBuf = new Tsf4g.TdrWriteBuf(ref buffer, size);
		Tsf4g.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
		if(Tsf4g.TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			// Skipped on error, so a failed pack leaves usedSize unchanged even if the first field
			// was already written.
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
			// Example: cutVer 0 means "use current" and becomes 1; cutVer 3 is above CURRVERSION
			// and is also cut back to 1.
			cutVer = CSReqDeposeJieYiPos.CURRVERSION;
		}

		// 检查最小版本号
		if (CSReqDeposeJieYiPos.BASEVERSION > cutVer)
		{
			return Tsf4g.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;			
		}

		// Field order on the wire is ullTargetRoleID then bOfficialPos; unpack and load read in
		// this same order, so a reorder here must be matched there.
		ret = destBuf.writeUInt64(this.ullTargetRoleID);
		if (Tsf4g.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		// Only reached if the first write succeeded; a failure here returns with the first field
		// already in the buffer.
		ret = destBuf.writeUInt8(this.bOfficialPos);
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
		// Set whether or not the read succeeded, so on failure the caller sees the read buffer's
		// count at that point.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public Tsf4g.TdrError.ErrorType unpack(ref Tsf4g.TdrReadBuf srcBuf, uint cutVer)
	{
		Tsf4g.TdrError.ErrorType ret = Tsf4g.TdrError.ErrorType.TDR_NO_ERROR;

		// 处理cutver默认值
		if ((0==cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CSReqDeposeJieYiPos.CURRVERSION;
		}

		// 检查最小版本号
		if (CSReqDeposeJieYiPos.BASEVERSION > cutVer)
		{
			return Tsf4g.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readUInt64(ref this.ullTargetRoleID);
		if (Tsf4g.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		// If this read fails, the method returns after ullTargetRoleID has already been read into
		// this object.
		ret = srcBuf.readUInt8(ref this.bOfficialPos);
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
		// This is the only step that sets load apart from unpack; it happens before the version
		// check.
		srcBuf.disableEndian();
		Tsf4g.TdrError.ErrorType ret = Tsf4g.TdrError.ErrorType.TDR_NO_ERROR;

		// 处理cutver默认值
		if ((0==cutVer) || (CSReqDeposeJieYiPos.CURRVERSION < cutVer))
		{
			cutVer = CSReqDeposeJieYiPos.CURRVERSION;
		}

		// 检查最小版本号
		if (CSReqDeposeJieYiPos.BASEVERSION > cutVer)
		{
			return Tsf4g.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readUInt64(ref this.ullTargetRoleID);
		if (Tsf4g.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readUInt8(ref this.bOfficialPos);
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

		// Both fields are printed with the decimal format {0:d}, each under its bracketed name, in
		// the same order as they are packed.
		ret = Tsf4g.TdrBufUtil.printVariable(ref destBuf, indent, separator,
			"[ullTargetRoleID]", "{0:d}", 
			this.ullTargetRoleID);
		if (Tsf4g.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = Tsf4g.TdrBufUtil.printVariable(ref destBuf, indent, separator,
			"[bOfficialPos]", "{0:d}", 
			this.bOfficialPos);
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
		// Returns this code without writing sizeInfo, so callers cannot get a size from this
		// message.
		return Tsf4g.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	
}
}
