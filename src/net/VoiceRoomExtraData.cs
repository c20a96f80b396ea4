/*
 * Holds one signed 32-bit value and converts it to and from a 4-byte form. pack and unpack use the
 * same single field. load differs from unpack only by calling disableEndian on the read buffer
 * first. The byte-array wrappers check that the array is non-empty and that size fits before
 * wrapping it, and visualize prints the value in decimal.
 */
namespace net
{
public class VoiceRoomExtraData: IPackable, IUnpackable, tsf4g_csharp_interface
{
	public VoiceRoomExtraData()
	{
		}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{

		TdrError.ErrorType ret  =  TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
		}
	/// <summary>
	/// On failure neither buffer nor usedSize is changed.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet  =  TdrError.ErrorType.TDR_NO_ERROR;
		
		iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		
		return iRet;
	}
	/// <summary>
	/// Any cutVer of 0, or above CURRVERSION, becomes 1. The record then writes its 4 bytes.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		
		TdrError.ErrorType ret  =  TdrError.ErrorType.TDR_NO_ERROR;

		
		if (cutVer == 0  ||  CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		ret = (TdrError.ErrorType)destBuf.writeInt32(iLastSummonTime);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		
		return ret;
		
	}
	/// <summary>
	/// usedSize is set from the reader even when unpacking fails, for example when fewer than 4
	/// bytes remain.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType result = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		
		return result;
	}
	/// <summary>
	/// Version handling matches pack, then one 4-byte signed read fills iLastSummonTime.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		
		TdrError.ErrorType ret  =  TdrError.ErrorType.TDR_NO_ERROR;

		
		if (cutVer == 0  ||  CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		ret = (TdrError.ErrorType)srcBuf.readInt32(ref iLastSummonTime);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		
		return ret;
	}
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType result = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		
		return result;
	}
	/// <summary>
	/// Calls disableEndian on the buffer before the read, so the same 4 bytes may be interpreted
	/// differently than by unpack.
	/// </summary>
	public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();
		TdrError.ErrorType ret  =  TdrError.ErrorType.TDR_NO_ERROR;

		
		if (cutVer == 0  ||  CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		ret = (TdrError.ErrorType)srcBuf.readInt32(ref iLastSummonTime);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		
		return ret;
	}
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType result = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		
		return result;
	}
	/// <summary>
	/// Writes a single labelled decimal line, so a negative value prints with its sign.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		
		TdrError.ErrorType ret  =  TdrError.ErrorType.TDR_NO_ERROR;

		
		
		   ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastSummonTime]", "{0:d}", iLastSummonTime);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		
		return ret;
	}
	/// <summary>
	/// Validates the array and size, then delegates.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		
		return ret;
	}
	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		
		
	}
	/// <summary>
	/// Signed, unlike the unsigned dwSummonTime in SummonVRUserData, and read and written with the
	/// Int32 calls.
	/// </summary>
	public int iLastSummonTime;
}
}
