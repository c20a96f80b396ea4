/*
 * Holds a response carrying a ushort score, an int sequence value and a byte result, and converts
 * it to and from a byte buffer or text. pack, unpack and load handle the three fields in one fixed
 * order: wCurScore, iSeq, bResult. There are no counts or arrays, so a change to that order must
 * be made in all three methods.
 */
namespace net
{
public class CSRspGetQiTianLeAward : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public CSRspGetQiTianLeAward ()
	{
	}
	
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	
	public ushort wCurScore;
	public int iSeq;
	public byte bResult;
	/// <summary>
	/// Does no work and returns TDR_NO_ERROR; the constructor likewise leaves all fields at their
	/// defaults.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	
	/// <summary>
	/// Validates the array and size, then delegates. buffer and usedSize change only when the inner
	/// pack returns TDR_NO_ERROR.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
	{
		if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		var iRet = pack ( ref destBuf, cutVer );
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

		// A cutVer of 0, or anything above CURRVERSION, is clamped to CURRVERSION. Because
		// BASEVERSION and CURRVERSION are both 1, the result is always 1 and the check below never
		// returns TDR_ERR_CUTVER_TOO_SMALL.
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Each write stops at the first non-success code, so a failure on iSeq leaves only
		// wCurScore written.
		iRet = destBuf.writeUInt16 ( wCurScore );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeInt32 ( iSeq );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt8 ( bResult );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType unpack(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
	{
		if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		var iRet = unpack ( ref srcBuf, cutVer );
		// usedSize is taken from srcBuf regardless of the result of unpack.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Fields are overwritten one by one, so an error on bResult leaves wCurScore and iSeq
		// already replaced.
		iRet = srcBuf.readUInt16 ( ref wCurScore );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt32 ( ref iSeq );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt8 ( ref bResult );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType load(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
	{
		if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		var iRet = load ( ref srcBuf, cutVer );
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	/// <summary>
	/// Reads the same three fields as unpack after calling disableEndian on srcBuf. The two readers
	/// share field order and version handling.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian ();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readUInt16 ( ref wCurScore );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt32 ( ref iSeq );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt8 ( ref bResult );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		var iRet = visualize ( ref destBuf, indent, separator );
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	
	/// <summary>
	/// Appends one line per field through TdrBufUtil.printVariable in wire order, stopping at the
	/// first error. The string overload returns whatever text was gathered, even on error.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[wCurScore]", "{0:d}", wCurScore);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[iSeq]", "{0:d}", iSeq);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[bResult]", "{0:d}", bResult);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
	{
		if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		var iRet = getSizeInfo ( srcBuf, ref sizeInfo );
		return iRet;
	}
	
	/// <summary>
	/// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is never written.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
		
	}
}


}
