/*
 * Serializes a response that holds only a signed 32-bit iResult. It follows the same
 * wrapper-then-core pattern as the other messages: byte-array overloads check and wrap the buffer,
 * and the TdrWriteBuf/TdrReadBuf overloads clamp cutVer and write or read the one field. load
 * calls disableEndian on the reader before reading, and visualize prints the value in decimal.
 */
using System;



namespace net
{
public class CSResSetKingBiaoJuTime : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public CSResSetKingBiaoJuTime()
    {
    }
    public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Declared with the System alias Int32, which is why the file imports System. It is written
	/// and read as a 32-bit integer.
	/// </summary>
	public Int32 iResult;
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        

        return iRet;
    }
	/// <summary>
	/// Fails early on a null array, an empty array, or a size larger than the array. usedSize is
	/// assigned only when the core pack returns TDR_NO_ERROR.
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

		// With both version constants at 1, every cutVer, including 0 or 7, resolves to 1, so the
		// following version check always passes.
		if ( cutVer == 0 || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}
		

		

		

		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

        

		// The body is a single 32-bit value, so any error from writeInt32 is also the method's
		// result.
		iRet = destBuf.writeInt32(iResult);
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
        // usedSize is set from the reader even when unpack returns an error.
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

        

		iRet = srcBuf.readInt32(ref iResult);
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
		// disableEndian on the reader is the only difference between this method and unpack.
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

        

		iRet = srcBuf.readInt32(ref iResult);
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

		// Printed in signed decimal, so a result of -1 appears as -1. The byte fields of the other
		// messages use a 0x-prefixed two-digit hex format instead.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iResult" + "]", "{0:d}", iResult);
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
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;        
    }     
}

};
