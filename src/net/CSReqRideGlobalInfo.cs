/*
 * Serializes a request whose only content is one byte field, converting it to and from the byte
 * buffers used by the TDR reader and writer types. Each byte-array entry point checks its
 * arguments, wraps the array in a TdrWriteBuf or TdrReadBuf and calls the overload that takes that
 * buffer. pack, unpack and load must therefore handle the field the same way, and all three share
 * the version constants.
 */
namespace net {
using System;
	
public class  CSReqRideGlobalInfo : IPackable , IUnpackable , tsf4g_csharp_interface
{
	/// <summary>
	/// This is the only field on the wire: pack writes it as one byte, and unpack or load read one
	/// byte back into it.
	/// </summary>
	public   byte iReserve;
	
	public CSReqRideGlobalInfo()
	{
	}
	
	
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
	
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	
	public TdrError.ErrorType pack(ref byte[] buffer, 
					Int32 size, ref Int32 usedSize, 
					UInt32 cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array, so the writer is never
		// given a size past the end of the array.
		if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType eType = pack(ref destBuf, cutVer);
		
		if (TdrError.ErrorType.TDR_NO_ERROR == eType)
		{
			// Buffer and usedSize are written back only on success; on any error the caller's
			// values stay as they were.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		return eType; 
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, 
					UInt32 cutVer)
	{
		TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0, or one above CURRVERSION, is treated as the current version, so 0 and 7
		// both become 1 here.
		if (0 == cutVer ||  CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		error = destBuf.writeUInt8(iReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		
		return error;
	}
	
	public TdrError.ErrorType unpack(ref byte[] buffer, 
					Int32 size, ref Int32 usedSize, 
					UInt32 cutVer)
	{
		if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType eType = unpack(ref srcBuf, cutVer);
		// usedSize is set even when unpacking failed, and takes whatever count the reader reports
		// at that point.
		usedSize = srcBuf.getUsedSize();
		
		return eType;  
	}
	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, 
					UInt32 cutVer)
	{
		TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer ||  CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		error = srcBuf.readUInt8(ref iReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		
		return error;
	}
	
	public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
	{
		if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType eType = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		
		return eType;  
	} 
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		// load differs from unpack only in this call, which turns off the reader's endian handling
		// before the byte is read.
		srcBuf.disableEndian();
		
		TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer ||  CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		error = srcBuf.readUInt8(ref iReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		
		return error;
	}
	
	public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType eType = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return eType;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
	{
		TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
		
		// Prints the field as two hex digits, so a value of 10 appears as 0x0a.
		error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "0x{0:x2}", iReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		
		return error;
	}
	
	public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref UInt32 sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType eType = getSizeInfo(srcBuf, ref sizeInfo);
		
		return eType;
	}
	
	/// <summary>
	/// No size field is defined for this message, so this overload and the byte-array one that
	/// wraps it both return TDR_ERR_HAVE_NOT_SET_SIZEINFO and leave sizeInfo unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
