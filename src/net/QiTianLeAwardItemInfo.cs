/*
 * Holds one award item as two ints, an item id and a count, and serialises them in that order.
 * CSRspGetQiTianLeActInfo stores these in astFinalAwardItemInfo and calls their pack, unpack and
 * load with its own buffer and clamped cutVer. The enclosing message therefore relies on the
 * buffer-based overloads, while the byte[] overloads serve standalone use.
 */
namespace net
{
public class QiTianLeAwardItemInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public QiTianLeAwardItemInfo ()
	{
	}
	
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	
	/// <summary>
	/// Written and read first, before iAwardItemCnt. Swapping them in one method but not the others
	/// would shift every later field in an enclosing message.
	/// </summary>
	public int iAwardItemID;
	public int iAwardItemCnt;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	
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
	
	/// <summary>
	/// Called from CSRspGetQiTianLeActInfo.pack once per counted award item with the shared
	/// destBuf, so its two writes follow the parent's earlier fields. An error from either write is
	/// passed back and aborts the parent's pack.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0, or any value above 1, becomes 1; e.g. a parent passing its own clamped
		// value of 1 keeps it unchanged.
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = destBuf.writeInt32 ( iAwardItemID );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeInt32 ( iAwardItemCnt );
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
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	/// <summary>
	/// Reads id then count; if the second read fails, iAwardItemID has already been replaced.
	/// </summary>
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

		iRet = srcBuf.readInt32 ( ref iAwardItemID );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt32 ( ref iAwardItemCnt );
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
	/// The parent's load calls this for all 5 slots, so each call consumes one id and one count
	/// whatever the parent's count field holds. disableEndian is called again on the shared srcBuf
	/// each time.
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

		iRet = srcBuf.readInt32 ( ref iAwardItemID );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt32 ( ref iAwardItemCnt );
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
	/// Prints id then count. The parent prints an indexed header first and passes either indent+1
	/// or the same negative indent as the indent here.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[iAwardItemID]", "{0:d}", iAwardItemID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[iAwardItemCnt]", "{0:d}", iAwardItemCnt);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		return iRet;
	}
	
	/// <summary>
	/// Checks only the array length and size, then delegates to the overload that always returns
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	/// </summary>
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
	
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
		
	}
}


}
