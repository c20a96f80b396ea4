/*
 * Holds a title-list request whose only content is a single byte, and moves it to and from TDR
 * buffers. The byte-array overloads check the array and size, wrap it in a read or write buffer
 * and pass it to the buffer overloads. Those overloads clamp cutVer and then read or write the one
 * byte. load follows the same path as unpack but first calls disableEndian on the read buffer.
 * visualize prints the byte as text, and getSizeInfo only returns an error code.
 */
using tsf4g_tdr_csharp;

namespace net
{
public class CSReqGetTitleList : IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// The whole message body: one unsigned byte, so one byte on the wire.
	/// </summary>
	public byte bReserve;
	public CSReqGetTitleList()
	{

	}

	/// <summary>
	/// Both version constants are 1, so any cutVer passed in is normalized to 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;

	public static readonly uint CURRVERSION = 1;

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	/// <summary>
	/// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER for a null or zero-length array, or when size
	/// exceeds the array length; otherwise it copies the result back only if packing succeeds.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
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


		// A cutVer of 0 means the current version, and larger values are also cut down to
		// CURRVERSION; for example, 3 becomes 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		do
		{
			// The single-pass loop lets a failed write break straight to the return with its
			// error.
			iRet = destBuf.writeUInt8(this.bReserve);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
		} while (false);

		return iRet;
	}
	
	/// <summary>
	/// usedSize is copied out whether or not the read succeeded.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		do
		{
			iRet = srcBuf.readUInt8(ref this.bReserve);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
		} while (false);

		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Switches the caller's read buffer with disableEndian before reading; nothing here resets
		// that setting afterwards.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		do
		{
			iRet = srcBuf.readUInt8(ref this.bReserve);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
		} while (false);

		return iRet;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		
		return iRet;
	}

	/// <summary>
	/// Prints the byte in decimal under the label [bReserve], using the given indent and separator.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		do 
		{
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]",
				"{0:d}", this.bReserve);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

		} while (false);

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{	
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf tmpInBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.getSizeInfo(tmpInBuf, ref sizeInfo);

		return iRet;
	}

	/// <summary>
	/// Never computes a size: it always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes
	/// sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO ;
	}
}
}
