/*
 * Converts a request carrying one 64-bit ride identifier to and from TDR byte buffers, and renders
 * it as text. pack, unpack and load each come as a byte-array wrapper and a buffer overload. The
 * wrapper checks the array and size, builds a TdrWriteBuf or TdrReadBuf and calls the buffer
 * overload. That overload normalizes cutVer and then moves the single field.
 */
namespace net {
using System;
	
public class  CSReqTransferIntoMedal : IPackable , IUnpackable , tsf4g_csharp_interface
{
	/// <summary>
	/// Written with writeUInt64 and read with readUInt64, so it takes eight bytes of the message
	/// and is its whole payload.
	/// </summary>
	public   UInt64 ullRideGID;
	
	public CSReqTransferIntoMedal()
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
		if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType eType = pack(ref destBuf, cutVer);
		
		if (TdrError.ErrorType.TDR_NO_ERROR == eType)
		{
			// On a failed pack the caller's buffer reference and usedSize are not touched, so they
			// must not be read as a result.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		return eType; 
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, 
					UInt32 cutVer)
	{
		TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 means the current version, and a request above CURRVERSION is clamped down
		// to it; with both constants at 1, every accepted call packs version 1.
		if (0 == cutVer ||  CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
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
		// Assigned whether or not unpack succeeded.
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
		// This is the only step that separates load from unpack: the reader's endian handling is
		// disabled before the eight-byte identifier is read.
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
		
		// Prints the identifier in plain decimal, not in the hex used for byte fields.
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
	/// Always reports that no size info is set; sizeInfo is never written.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
