/*
 * Holds a title-activation request of one byte and one 32-bit integer, and converts it between
 * those fields and the TDR buffer types. The byte-array overloads of pack, unpack and load check
 * the array, wrap it in a TdrWriteBuf or TdrReadBuf, call the matching buffer overload and report
 * the bytes used. pack and unpack use the same field order. load reads that same order after
 * calling disableEndian on the read buffer. visualize renders the fields as text, and getSizeInfo
 * only returns an error code.
 */
using tsf4g_tdr_csharp;

namespace net
{
public class CSReqActivateTitle : IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// Written and read first, as one unsigned byte, so its range is 0 to 255.
	/// </summary>
	public byte bActivateType;
	/// <summary>
	/// Follows the type byte on the wire as a 32-bit signed integer.
	/// </summary>
	public int iActivateTitleID;
	public CSReqActivateTitle()
	{

	}

	/// <summary>
	/// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; both are 1,
	/// so every call serializes version 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;

	public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// Does no setup and always returns TDR_NO_ERROR; the fields keep their C# defaults until they
	/// are set or unpacked.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array, before wrapping it. buffer
	/// and usedSize are reassigned only when packing succeeds, so on failure the caller's usedSize
	/// keeps its old value.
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


		// A cutVer of 0 or above CURRVERSION is clamped down, so 0 and 7 both become 1; a value
		// under BASEVERSION is then refused.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The do-while(false) loop runs once and lets each failed write break out to the single
		// return with its error code.
		do
		{
			// Field order here must match unpack and load: the type byte first, then the title ID.
			iRet = destBuf.writeUInt8(this.bActivateType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			iRet = destBuf.writeInt32( this.iActivateTitleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
		} while (false);

		return iRet;
	}
	
	/// <summary>
	/// Unlike pack, usedSize is set even when unpacking fails, so it holds whatever the read buffer
	/// reports as used.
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
			iRet = srcBuf.readUInt8(ref this.bActivateType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			iRet = srcBuf.readInt32( ref this.iActivateTitleID);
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
		// disableEndian is called on the caller's buffer before reading, and nothing here restores
		// it afterwards.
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
			iRet = srcBuf.readUInt8(ref this.bActivateType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			iRet = srcBuf.readInt32( ref this.iActivateTitleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
		} while (false);

		return iRet;
	}

	/// <summary>
	/// buffer receives the rendered text even when rendering stops on an error, in which case it
	/// holds only what was printed before the failure.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		do 
		{
			// Each field is printed with its bracketed name in the {0:d} decimal format.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bActivateType]",
				"{0:d}", this.bActivateType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActivateTitleID]",
				"{0:d}", this.iActivateTitleID);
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
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched; the byte-array
	/// overload above only adds the length checks.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO ;
	}
}
}
