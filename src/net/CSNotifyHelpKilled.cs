/*
 * Serializes a record with one int32 field to and from the TDR binary format and renders it as
 * text. pack, unpack and load each clamp cutVer to the single version 1, then read or write only
 * iHelpKilledCnt, and load also turns off endian handling on the buffer first. The byte[]
 * overloads check the buffer and size arguments and forward to the TdrWriteBuf or TdrReadBuf
 * overloads.
 */
namespace net
{
public class CSNotifyHelpKilled : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public CSNotifyHelpKilled()
	{
	}

	static public readonly uint BASEVERSION = 1;
	static public readonly uint CURRVERSION = 1;
	/// <summary>
	/// The only field, so a packed record is this single int32 and nothing else.
	/// </summary>
	public int iHelpKilledCnt;

	#region tsf4g_csharp_interface
	/// <summary>
	/// 初始化只能由tsf引擎调用
	/// 其他因为想初始化对象直接调用构造函数即可
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}
	
	/// <summary>
	/// buffer and usedSize are updated only when packing succeeds.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// A size larger than the array, an empty array or a null array is rejected before any
		// buffer object is created.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 >= cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		iRet = destBuf.writeInt32(iHelpKilledCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		return iRet;
	}

	/// <summary>
	/// usedSize is set from the read buffer whether or not unpack succeeded.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	/// <summary>
	/// The same int32 is read here as in load; the two differ only in that load switches off endian
	/// handling first.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;



		// cutVer is unsigned, so 0 or any value above 1 becomes 1, and with BASEVERSION also 1 the
		// too-small check that follows cannot fire.
		if (0 >= cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		iRet = srcBuf.readInt32(ref iHelpKilledCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		return iRet;
	}
	
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	/// <summary>
	/// The endian change made here is made on the srcBuf the caller passed in.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 >= cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		iRet = srcBuf.readInt32(ref iHelpKilledCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		return iRet;
	}

	/// <summary>
	/// Builds a new text buffer on each call and hands its contents back through buffer, even when
	/// the field could not be printed.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();


		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHelpKilledCnt]", "{0:d}", iHelpKilledCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		
		return iRet;
	}


	/// <summary>
	/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for bad arguments, and otherwise whatever the
	/// TdrReadBuf overload returns.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	/// <summary>
	/// This type defines no size information: the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO,
	/// and sizeInfo is never written.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}



	#endregion
}
}
