/*
 * Holds a response with a single qualification byte and converts it between that field, raw byte
 * arrays and TDR buffers. The array-based pack, unpack and load check their input, wrap it, and
 * call the buffer-based versions. Those versions settle cutVer against the version constants and
 * then move the byte. load differs from unpack only in calling disableEndian on the buffer first.
 * visualize produces text for the byte, and getSizeInfo returns an error code instead of a size.
 */
using tsf4g_tdr_csharp;

namespace net
{
public class CSResGetThanksBackActQualify : IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// The sole field, sent as one unsigned byte holding 0 to 255; no range check is made on it.
	/// </summary>
	public byte bQualify;
	public CSResGetThanksBackActQualify()
	{

	}

	public static readonly uint BASEVERSION = 1;

	public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// Nothing to initialize; returns TDR_NO_ERROR without touching bQualify.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	/// <summary>
	/// On success, buffer is set from the write buffer's start and usedSize gets the byte count, 1
	/// for the single byte. On any error both are left as they were.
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


		// Normalizes cutVer before any write: 0, or anything above 1, becomes 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The single-pass loop exists so that a failed write can break out and return its error.
		do
		{
			iRet = destBuf.writeUInt8(this.bQualify);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
		} while (false);

		return iRet;
	}
	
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

	/// <summary>
	/// Mirrors pack: the same cutVer handling, then the byte is read into bQualify.
	/// </summary>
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
			iRet = srcBuf.readUInt8(ref this.bQualify);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
		} while (false);

		return iRet;
	}

	/// <summary>
	/// Same checks as unpack; usedSize is assigned after the call whatever its result.
	/// </summary>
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
		// disableEndian runs before the version check, so the buffer is switched even when an
		// error is returned.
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
			iRet = srcBuf.readUInt8(ref this.bQualify);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
		} while (false);

		return iRet;
	}

	/// <summary>
	/// Builds a fresh TdrVisualBuf on each call and hands back its text even if printing fails.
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
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bQualify]",
				"{0:d}", this.bQualify);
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
	/// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo keeps whatever value the caller
	/// passed in.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO ;
	}
}
}
