/*
 * Converts a response made of a result byte and a 64-bit ride identifier to and from TDR buffers,
 * and formats it for display. The byte-array methods only validate input and wrap it in a reader
 * or writer. The buffer overloads normalize cutVer and then handle iResult before ullRideGID.
 * pack, unpack and load must all keep that order for the 9 bytes to line up.
 */
namespace net {
using System;
	
public class  CSResTransferIntoMedal : IPackable , IUnpackable , tsf4g_csharp_interface
{
	/// <summary>
	/// Status byte; it comes first on the wire and visualize shows it in hex.
	/// </summary>
	public   byte iResult;
	public   UInt64 ullRideGID;
	
	public CSResTransferIntoMedal()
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
		// Guards against a null or empty array, and against a size beyond its length, before any
		// writer is created.
		if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType eType = pack(ref destBuf, cutVer);
		
		if (TdrError.ErrorType.TDR_NO_ERROR == eType)
		{
			buffer = destBuf.getBeginPtr();
			// Copied back only after both fields were written without error.
			usedSize = destBuf.getUsedSize();
		}
		
		return eType; 
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, 
					UInt32 cutVer)
	{
		TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
		// For example, a cutVer of 0 or 2 becomes 1, since 0 asks for the current version and
		// anything above CURRVERSION is capped.
		if (0 == cutVer ||  CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		error = destBuf.writeUInt8(iResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		// This is the second field; if writing it fails, the iResult byte has already been written
		// to destBuf.
		error = destBuf.writeUInt64(ullRideGID);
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
		// usedSize is updated even when unpack returns an error.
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
		
		error = srcBuf.readUInt8(ref iResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		// If this read fails, iResult has already been overwritten with the decoded value.
		error = srcBuf.readUInt64(ref ullRideGID);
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
		// Switching off endian handling is the only difference between load and unpack.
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
		
		error = srcBuf.readUInt8(ref iResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		error = srcBuf.readUInt64(ref ullRideGID);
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
		
		// An iResult of 1 prints as 0x01, while the identifier that follows is printed in decimal.
		error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "0x{0:x2}", iResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRideGID]", "{0:d}", ullRideGID);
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
	/// Size info is never set for this message, so callers always get
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
