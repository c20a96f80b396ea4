/*
 * Serializes a record of three fields (an sbyte, an int32 and an int16) to and from the TDR binary
 * format, and renders it as text. pack, unpack and load handle the fields in the same order, so a
 * packed record is read back field by field in the order it was written. load differs from unpack
 * only in turning off endian handling on srcBuf before reading. The byte[] overloads check their
 * arguments and forward to the overloads that take a buffer object.
 */
namespace net
{
public class CSPWorldPlayerVipAwardNode : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public CSPWorldPlayerVipAwardNode()
	{

	}

	static public readonly uint BASEVERSION = 1;
	static public readonly uint CURRVERSION = 1;
	/// <summary>
	/// Written and read with the 8-bit calls, so its range is -128 to 127.
	/// </summary>
	public sbyte chType;
	public int iAddBindSilver;
	/// <summary>
	/// Held as a short and moved with the 16-bit read and write calls, so it does not share the
	/// 32-bit path that iAddBindSilver uses.
	/// </summary>
	public short iAddPercent;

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
	/// On any error the caller's buffer and usedSize are left unchanged; they are updated only
	/// after a successful pack.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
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

		// cutVer is unsigned: 0 or anything above CURRVERSION becomes 1, and since BASEVERSION is
		// also 1 the check that follows never returns an error.
		if (0 >= cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		// The order chType, iAddBindSilver, iAddPercent must match unpack and load, because the
		// format carries no field tags.
		iRet = destBuf.writeInt8(chType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = destBuf.writeInt32(iAddBindSilver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = destBuf.writeInt16(iAddPercent);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// usedSize is reported even after a failed read, so it marks where reading stopped.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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
		
		iRet = srcBuf.readInt8(ref chType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = srcBuf.readInt32(ref iAddBindSilver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = srcBuf.readInt16(ref iAddPercent);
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
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Endian handling is switched off on the caller's srcBuf before any field is read.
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
		
		iRet = srcBuf.readInt8(ref chType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = srcBuf.readInt32(ref iAddBindSilver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = srcBuf.readInt16(ref iAddPercent);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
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


		// chType is shown in hexadecimal, using the "0x{0:x2}" format, while the two other fields
		// are shown in decimal.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chType]", "0x{0:x2}", chType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAddBindSilver]", "{0:d}", iAddBindSilver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAddPercent]", "{0:d}", iAddPercent);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		
		return iRet;
	}


	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// Only empty arrays and sizes larger than the array are rejected here; on valid arguments
		// the result comes from the overload that takes a TdrReadBuf.
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
            // No size information is defined for this type, so the result is always
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}



	#endregion
}
}
