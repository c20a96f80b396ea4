/*
 * Holds a one-byte value and an unsigned 32-bit value and converts them to and from bytes. pack
 * writes bRoomType and then dwSummonTime, 5 bytes in all, and unpack reads them back in the same
 * order. load reads the same order after calling disableEndian on the read buffer. visualize
 * prints both fields, and the byte-array wrappers validate their input and delegate to the
 * buffer-based methods.
 */
namespace net
{
public class SummonVRUserData: IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// No allocation is needed. Both fields start at zero.
	/// </summary>
	public SummonVRUserData()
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
	/// Rejects a null or empty array, or a size above its length. buffer and usedSize are written
	/// back only on success.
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
	/// The version is normalized as in the other records: 0, or anything above 1, becomes 1.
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
		
		// Field order matters. Readers take the byte first and then the 4-byte value.
		ret = (TdrError.ErrorType)destBuf.writeUInt8(bRoomType);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = (TdrError.ErrorType)destBuf.writeUInt32(dwSummonTime);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		
		return ret;
		
	}
	/// <summary>
	/// usedSize is reported even when unpacking fails.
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
	/// Reads the two fields in pack's order. If the buffer runs short, the error is returned and a
	/// field read earlier keeps its new value.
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
		
		ret = (TdrError.ErrorType)srcBuf.readUInt8(ref bRoomType);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = (TdrError.ErrorType)srcBuf.readUInt32(ref dwSummonTime);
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
	public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Called before reading, which is what sets load apart from unpack.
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
		
		ret = (TdrError.ErrorType)srcBuf.readUInt8(ref bRoomType);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = (TdrError.ErrorType)srcBuf.readUInt32(ref dwSummonTime);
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
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		
		TdrError.ErrorType ret  =  TdrError.ErrorType.TDR_NO_ERROR;

		
		
		   // Prints the byte as two hex digits, so 10 appears as 0x0a.
		   ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRoomType]", "0x{0:x2}", bRoomType);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		
		   // Printed in decimal.
		   ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSummonTime]", "{0:d}", dwSummonTime);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		
		return ret;
	}
	/// <summary>
	/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or oversized size, and otherwise
	/// delegates.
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
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		
		
	}
	public byte bRoomType;
	public uint dwSummonTime;
}
}
