/*
 * Turns a one-byte request holding bCountryID into bytes through the Tdr buffer types and back
 * again. Each byte-array entry point checks the array against size, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and passes it to the overload that takes that wrapper. That overload settles cutVer,
 * rejects a version below BASEVERSION, and then writes or reads the single field. load works like
 * unpack, except that it first calls disableEndian on the reader. visualize renders the field as a
 * hex byte, and getSizeInfo reports that no size information is set.
 */
namespace net
{
public class CSReqGetBiaoJuInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public CSReqGetBiaoJuInfo()
    {
    }
    /// <summary>
    /// Both constants are 1. After the clamping in pack, unpack and load, cutVer always ends up as
    /// 1, so the TDR_ERR_CUTVER_TOO_SMALL branch cannot be reached with these values.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public byte bCountryID;
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        

        return iRet;
    }
	/// <summary>
	/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER before writing if the buffer is null, has length 0,
	/// or is shorter than size. buffer and usedSize are assigned from the writer only when the core
	/// pack succeeds, so on any error code usedSize is left as the caller passed it.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ( buffer == null || 0 == buffer.GetLength(0) || size> buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if ( TdrError.ErrorType.TDR_NO_ERROR == iRet )
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;

	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0, or one above CURRVERSION, means "use the current version". For example, a
		// cutVer of 5 becomes 1 here.
		if ( cutVer == 0 || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}
		

		

		

		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

        

		// The whole body of this message is this one unsigned byte. Any error from the writer is
		// returned unchanged.
		iRet = destBuf.writeUInt8(bCountryID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		

		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ( buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
        
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // usedSize is copied from the reader whether unpack succeeded or failed, unlike the pack
        // wrapper, which assigns it only on success.
        usedSize = srcBuf.getUsedSize();
        
		return iRet;
	}
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ( cutVer == 0 || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}
		

		

		

		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

        

		iRet = srcBuf.readUInt8(ref bCountryID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		

		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ( buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
        
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        
		return iRet;
	}
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// disableEndian is called before any field is read. In this class it is the only step that
		// makes load differ from unpack.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ( cutVer == 0 || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}

		

		

		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

        

		iRet = srcBuf.readUInt8(ref bCountryID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		

		return iRet;
	}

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

		// The field is printed as two lowercase hex digits under the label [bCountryID]. For
		// example, a value of 12 appears as 0x0c.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "bCountryID" + "]", "0x{0:x2}", bCountryID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size> buffer.GetLength(0) )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf and leaves sizeInfo
    /// unchanged. The byte-array overload therefore ends with that code whenever its own length
    /// checks pass.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;        
    }     
}

};
